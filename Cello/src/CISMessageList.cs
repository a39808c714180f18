using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Timers;

namespace Cello
{
    /// <summary>
    /// Handles the bulk sending of CIS Messages. Keeps track as to what has been sent.
    /// </summary>
    public class CISMessageList
    {

        //////////////////////////////////////////////////////
        //->  List of CISMessages
        //////////////////////////////////////////////////////
        public static ArrayList CISMList = new ArrayList();

        //////////////////////////////////////////////////////
        //->  Method for adding a CISMessage
        //////////////////////////////////////////////////////
        public CISMessage AddMessage(Contractor ContractorIn)
        {
            CISMessage newMessage = new CISMessage();
            newMessage._Contractor = ContractorIn;
            // CISMList is static, so every CISMessageList instance shares the same pending
            // messages.
            CISMList.Add(newMessage);

            // The handler removes the message from the shared list when its worker completes, so
            // the list holds only messages that are queued or still in flight.
            newMessage.MessageFinished += new CISMessageFinished(CISM_MessageFinished);

            return newMessage;
        }
        //////////////////////////////////////////////////////
        //->  Methods for sending
        //////////////////////////////////////////////////////
        public void SendReturns()
        {
            Contractor devcont = new Contractor(7);

            CISMessage devmess = new CISMessage();
            devmess.SendReturn(devcont);
        }
        //////////////////////////////////////////////////////
        //->  Handles finished events
        //////////////////////////////////////////////////////
        private void CISM_MessageFinished(CISMessage sender)
        {
            // Remove compares by reference and does nothing if the message is already gone.
            CISMList.Remove(sender);
        }
        //////////////////////////////////////////////////////
        //->  Returns a CISMessage Object according to Contractor
        //////////////////////////////////////////////////////
        public CISMessage GetMessageByContractor(Contractor ContractorIn)
        {
            // Contractors are matched by their "ID" field, not by object identity, so a different
            // Contractor object for the same row still finds the existing message.
            foreach (CISMessage cm in CISMList)
            {
                if (cm._Contractor.GetFieldAsInt("ID") == ContractorIn.GetFieldAsInt("ID"))
                {
                    return cm;
                }
            }

            // If no message is found, a new one is created and added to the list, so this lookup
            // never returns null.
            return AddMessage(ContractorIn);
        }
        //////////////////////////////////////////////////////
        //->  Returns the Current CISMessageList
        //////////////////////////////////////////////////////
        public ArrayList GetCurrentList()
        {
            return CISMList;
        }
        //////////////////////////////////////////////////////
        //->  Returns a ArrayList of the messages in the Current List that have been sent
        //////////////////////////////////////////////////////
        public ArrayList GetContractorsActive()
        {
            ArrayList Output = new ArrayList();
            //Loop Contractors In Current list
            foreach (CISMessage cm in CISMList)
            {
                // Sent is set just before the worker starts, so a message counts as active from
                // then on, even before any status has come back.
                if (cm.Sent)
                {
                    Output.Add(cm);
                }
            }

            return Output;
        }

        //////////////////////////////////////////////////////
        //->  Returns a ArrayList of Contractor Not In Current List With Active = 1
        //////////////////////////////////////////////////////
        public ArrayList GetContractorsNotInList()
        {
            ContractorList Conts = new ContractorList("Active");
            DataSet cDS = (DataSet)Conts.DataSet;

            ArrayList Output = new ArrayList();

            // Each active contractor has its "ID" cast straight to int, so the ID column must hold
            // a non-null int.
            foreach (DataRow dr in cDS.Tables[0].Rows)
            {
                if (!ContractorInList((int)dr["ID"]))
                {
                    CISMessage cm = new CISMessage();
                    // These messages are never added to CISMList and have no finished handler;
                    // they only carry the contractor for display or sending.
                    cm._Contractor = new Contractor((int)dr["ID"]);
                    Output.Add(cm);
                }
            }

            return Output;
        }

        //////////////////////////////////////////////////////
        //->  Returns a ArrayList of Contractor Not In Current List With Active = 1 And Status of Sent,Resent
        //////////////////////////////////////////////////////
        public ArrayList GetContractorNotInListSent()
        {

            // The filter reads the status from a newly loaded Contractor, so it shows what is
            // stored in the database, not what the in-memory messages have reported.
            ArrayList Conts = GetContractorsNotInList();

            ArrayList Output = new ArrayList();

            foreach (CISMessage cm in Conts)
            {
                int st = cm._Contractor.GetFieldAsInt("CISMessageStatusID");
                // Only these two status ids are kept; any other value, including one not set, is
                // left out.
                if (st == 2 || st == 3)
                {
                    Output.Add(cm);
                }
            }

            return Output;

        }
        //////////////////////////////////////////////////////
        //->  Returns a ArrayList of Contractor Not In Current List With Active = 1 And Status of Validated
        //////////////////////////////////////////////////////
        public ArrayList GetContractorNotInListValidated()
        {
            ArrayList Conts = GetContractorsNotInList();

            ArrayList Output = new ArrayList();

            foreach (CISMessage cm in Conts)
            {
                if (cm._Contractor.GetFieldAsInt("CISMessageStatusID") == 4)
                {
                    Output.Add(cm);
                }
            }

            return Output;
        }
        //////////////////////////////////////////////////////
        //->  returns bool if contractor is in current list
        //////////////////////////////////////////////////////
        public bool ContractorInList(int ContractorIDIn)
        {
            // This is a linear scan, so each call to GetContractorsNotInList costs one scan per
            // active contractor.
            foreach (Object o in CISMList)
            {
                if (((CISMessage)o)._Contractor.GetFieldAsInt("ID") == ContractorIDIn)
                {
                    return true;
                }
            }
            return false;
        }

        public void RemoveMessage(CISMessage CISMessageIn)
        {
            CISMList.Remove(CISMessageIn);
        }

    }
}
