using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace Cello
{
    /// <summary>
    /// Status events pass the Contractor.CISMessageStatus that was also written to the database for
    /// that step.
    /// </summary>
    public delegate void CISMessageSent(Contractor.CISMessageStatus Status);
    public delegate void CISMessageRecived(Contractor.CISMessageStatus Status);
    public delegate void CISMessageValidated(Contractor.CISMessageStatus Status);
    public delegate void CISMessageFinished(CISMessage sender);
    //////////////////////////////////////////////////////
    //->  This will handle all outward bound CIS Messages
    //////////////////////////////////////////////////////
    public class CISMessage
    {
        //our contractor
        public Contractor _Contractor;
        /// <summary>
        /// Set when sending starts and never cleared, so it does not tell whether the send
        /// succeeded.
        /// </summary>
        public bool Sent;


        //Events
        public event CISMessageSent MessageSent;
        public event CISMessageRecived MessageRecived;
        public event CISMessageValidated MessageValidated;
        public event CISMessageFinished MessageFinished;
        /// <summary>
        /// These values are passed through ReportProgress as the progress percentage, so they must
        /// stay distinct and within 0 to 100.
        /// </summary>
        private enum WorkerStatus
        {
            Sent = 9,
            Recived = 25,
            Validated = 99
        };

        /// <summary>
        /// This field is thread-static, so the status handlers report to the worker whose DoWork
        /// is running on the current thread.
        /// </summary>
        [ThreadStatic]
        private static BackgroundWorker BackgroudW;


        //////////////////////////////////////////////////////
        //->  Calls the background worker which will create a worker process and execute the validation request.
        ///->  The worker object will handle any notifications sent back to the window
        //////////////////////////////////////////////////////
        public void SendValidation(Contractor ContractorIn)
        {
            SendMessage(ContractorIn, true);
        }



        //////////////////////////////////////////////////////
        //->  Calls the background worker which will create a worker process and execute the return.
        ///->  The worker object will handle any notifications sent back to the window
        //////////////////////////////////////////////////////
        public void SendReturn(Contractor ContractorIn)
        {
            SendMessage(ContractorIn, false);
        }
        //////////////////////////////////////////////////////
        //->  Sends a CIS Message
        //////////////////////////////////////////////////////
        public void SendMessage(Contractor ContractorIn, bool Validate)
        {
            // The contractor is stored before the worker starts because Bw_ProgressChanged reads
            // its ID for each database update.
            _Contractor = ContractorIn;

            BackgroundWorker bw = new BackgroundWorker();

            // create a background worker thread that ReportsProgress &
            // SupportsCancellation
            bw.WorkerReportsProgress = true;
            bw.WorkerSupportsCancellation = true;

            // hook up the events of the background worker
            bw.ProgressChanged +=
                new ProgressChangedEventHandler(Bw_ProgressChanged);

            if (Validate)
            {
                bw.DoWork +=
                    new DoWorkEventHandler(Bw_DoWorkValidate);
            }

            else
            {
                bw.DoWork +=
                    new DoWorkEventHandler(Bw_DoWorkReturn);
            }

            bw.RunWorkerCompleted +=
                new RunWorkerCompletedEventHandler(Bw_RunWorkerCompleted);

            // Sent is set before RunWorkerAsync so GetContractorsActive includes this message at
            // once.
            Sent = true;

            // Only the ID crosses to the worker thread; the Contractor object stays on the calling
            // thread.
            bw.RunWorkerAsync(ContractorIn.GetFieldAsInt("ID"));
        }




        //////////////////////////////////////////////////////
        //->  Worker that sends the validation request.
        //////////////////////////////////////////////////////
        static void Bw_DoWorkValidate(object sender, DoWorkEventArgs e)
        {
            //Get ContractorID Passed
            int ContractorID = (int)e.Argument;


            //get backgroud worker object sent
            BackgroudW = ((BackgroundWorker)(sender));
            //Create the messge handler, Pass the ContractorID
            MessageHandler ms = new MessageHandler(ContractorID, false);

            // The handlers are static and receive only an ID, so they cannot tell which CISMessage
            // they belong to; they only forward a status code to the shared worker.
            ms.Sent += new MessageSent(MH_Sent);
            ms.Recived += new MessageRecived(MH_Recived);
            ms.Validated += new MessageValidated(MH_Validated);

            //Send the validation
            ms.SendValidation();
        }

        //////////////////////////////////////////////////////
        //->  Worker that sends the return.
        //////////////////////////////////////////////////////
        static void Bw_DoWorkReturn(object sender, DoWorkEventArgs e)
        {
            //Get ContractorID Passed
            int ContractorID = (int)e.Argument;


            //get backgroud worker object sent
            BackgroudW = ((BackgroundWorker)(sender));
            //Create the messge handler, Pass the ContractorID
            MessageHandler ms = new MessageHandler(ContractorID, false);

            ms.Sent += new MessageSent(MH_Sent);
            ms.Recived += new MessageRecived(MH_Recived);
            ms.Validated += new MessageValidated(MH_Validated);

            //Send the return
            ms.SendMessage();
        }

        //////////////////////////////////////////////////////
        //->  Handles the events for Sent
        //////////////////////////////////////////////////////
        static void MH_Sent(int ReferencedContractorID)
        {
            //report sent progress
            if (BackgroudW != null)
                BackgroudW.ReportProgress((int)WorkerStatus.Sent);

        }

        //////////////////////////////////////////////////////
        //->  Handles the events for Received
        //////////////////////////////////////////////////////
        static void MH_Recived(int ReferencedContractorID)
        {
            //report recived status
            if (BackgroudW != null)
                BackgroudW.ReportProgress((int)WorkerStatus.Recived);

        }

        //////////////////////////////////////////////////////
        //->  Handles the events for validated
        //////////////////////////////////////////////////////
        static void MH_Validated(int ReferencedContractorID)
        {
            //report validated
            if (BackgroudW != null)
                BackgroudW.ReportProgress((int)WorkerStatus.Validated);

        }

        //////////////////////////////////////////////////////
        //->  Handles what happens on a progress change
        //////////////////////////////////////////////////////
        private void Bw_ProgressChanged(object sender,
            ProgressChangedEventArgs e)
        {
            //if we hit the sent mark
            if (e.ProgressPercentage == (int)WorkerStatus.Sent)
            {
                // ProgressChanged runs on the thread that called RunWorkerAsync when it has a
                // synchronization context, such as the UI thread, so the database write and the
                // events happen there, not on the worker.
                UpdateContractorStatus(_Contractor.GetFieldAsInt("ID"), Contractor.CISMessageStatus.Sent);
                //Raise event
                if (MessageSent != null)
                    MessageSent(Contractor.CISMessageStatus.Sent);
            }

            else if (e.ProgressPercentage == (int)WorkerStatus.Recived)
            {
                UpdateContractorStatus(_Contractor.GetFieldAsInt("ID"), Contractor.CISMessageStatus.ReceiptConfirmed);
                //Raise event
                if (MessageRecived != null)
                    MessageRecived(Contractor.CISMessageStatus.ReceiptConfirmed);
            }

            else if (e.ProgressPercentage == (int)WorkerStatus.Validated)
            {
                UpdateContractorStatus(_Contractor.GetFieldAsInt("ID"), Contractor.CISMessageStatus.Validated);
                //Raise event
                if (MessageValidated != null)
                    MessageValidated(Contractor.CISMessageStatus.Validated);
            }


        }


        //////////////////////////////////////////////////////
        //->  Handles Completion
        //////////////////////////////////////////////////////
        private void Bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An error the worker threw is logged and shown here, as the message handler does with
            // its own. MessageFinished is raised whether the work finished, failed or was
            // cancelled; CISMessageList uses it to drop the message from its pending list.
            if (e.Error != null)
                Log.AddException(e.Error);
            if (this.MessageFinished != null)
                this.MessageFinished(this);
        }


        //////////////////////////////////////////////////////
        //->  This handles the full update of our Contractors Status
        //////////////////////////////////////////////////////
        public void UpdateContractorStatus(int ContractorID, Contractor.CISMessageStatus Status)
        {
            DataObject ContStat = new DataObject();

            ContStat.AddParameter("@ContractorID", ContractorID);
            // The status is stored as the underlying integer value of the enum.
            ContStat.AddParameter("@MessageStauts", Convert.ToInt32(Status));
            ContStat.Open("Contractor_UpdateCISReturnStatus");

        }
    }
}
