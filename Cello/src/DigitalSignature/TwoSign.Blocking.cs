/*
 * Synchronous wrappers around the class's asynchronous signing calls, each running the async work
 * with Task.Run and blocking until it finishes. They share state set by those calls: access_token
 * and expiryDate from Auth, package_id from AddPackage, plus documentIDs, errorList and
 * placeholderOrder. Initialize must run first to obtain a token; uploads create a package on first
 * use, and ApplyWorkflowAndShare acts only once the package holds documents.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using System.Web.Script.Serialization;

namespace Cello.DigitalSignature
{
    public partial class TwoSign : Base
    {

        public override bool Authenticate()
        {
            return true;
        }


        public void Initialize()
        {
            // Running on the thread pool lets awaited continuations complete without needing the
            // blocked calling thread.
            Task.Run(() => Auth()).Wait();
        }

        public void UploadSingleDocument(MemoryStream documentStream, string fileName)
        {
            if (package_id == 0)
            {
                Task.Run(() => AddPackage()).Wait();
            }
            // If the token is empty, the token has expired or no package was created, the upload
            // is skipped without any message.
            if(access_token != "" && DateTime.Now < expiryDate && package_id != 0)
            {
                Task.Run(() => UploadDocument(documentStream,fileName)).Wait();

                if (errorList.Count > 0)
                {
                    UI.ShowErrorDialog(String.Join("\r\n", errorList));
                }
            }
        }

        public void UploadDocs(List<MemoryStream> memList)
        {
            foreach(MemoryStream mem in memList)
            {
                // Each stream is uploaded with an empty file name; the first upload creates the
                // package.
                UploadSingleDocument(mem, "");
            }
        }
        
        public void ApplyWorkflowAndShare(string username, string email, string templateName)
        {
            if(access_token != "" && DateTime.Now < expiryDate && package_id != 0 && documentIDs.Count > 0)
            {
                Task.Run(() => ApplyWorkflow(templateName)).Wait();
                // The placeholder lookup runs only if applying the workflow added no errors.
                if(errorList.Count == 0)
                {
                    Task.Run(() => CheckForPlaceholders()).Wait();
                }
                if (placeholderOrder != 0)
                {
                    Task.Run(() => UpdateUser(username,email)).Wait();
                }
                if (errorList.Count == 0)
                {
                    Task.Run(() => ShareDocument()).Wait();
                }
            }
        }

        public MemoryStream DownloadDoc(int documentID)
        {
            MemoryStream documentStream = null;
            // Waiting on the continuation, rather than on the download task, ensures
            // documentStream is assigned before it is returned.
            Task.Run(() => DownloadDocument(documentID)).ContinueWith(x => documentStream = x.Result).Wait();
            return documentStream;
        }

        public dynamic GetWorkflow()
        {
            Task.Run(() => GetWorkflowDetails()).Wait();
            return actions;
        }

        public string Base64Encode(string plainText)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(plainText));
        }

        public dynamic GetTemp()
        {
            dynamic templateList = null;
            // templateList holds the finished task itself, so its Result is read after the wait.
            Task.Run(() => GetTemplates()).ContinueWith(x => templateList= x).Wait();
            return templateList.Result;
        }
    }
}
