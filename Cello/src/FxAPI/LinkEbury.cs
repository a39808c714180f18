/*
 * Wraps a currency-payment provider's REST API behind the LinkBase interface. An OAuth-style login
 * (authenticate, login, token) fills shared static tokens. Every API call then runs CreateSession,
 * then AddHeaders, then a blocking HttpClient request whose JSON body is parsed with
 * Helper.TryJsonDeserialize. CreateSession reuses the shared access token until it expires.
 * Otherwise it runs Authentication, gets a password, then Login and GetToken in that order, since
 * each step uses the State or SessionCode left by the one before. CreateMultipayment groups the
 * base class's export lines by currency pair, posts one multipayment per group and writes rate and
 * reference back through UpdatePaymentValues. Beneficiary methods create, patch, list and delete
 * payees, and the nested classes are the JSON bodies, serialized field by field.
 */
using Cello.FxAPI;
using Janus.Windows.GridEX;
using Jose;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Dynamic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Cello.FxAPI
{
    /// <summary>
    /// Client for the payment provider's API. Login state is split: AccessToken, IDToken, ContactID
    /// and the expiry are static and shared by every instance, while State, SessionCode, the
    /// HttpClient and its headers belong to each instance.
    /// </summary>
    public class LinkEbury : LinkBase
    {
        /// <summary>
        /// Sent as the X-API-Key header on every API call by AddHeaders.
        /// </summary>
        private string APIKey = "YOUR_EBURY_API_KEY";
        /// <summary>
        /// Base of the authenticate, login and token endpoints, read once from settings when the
        /// object is built.
        /// </summary>
        private Uri _AuthAddress = new Uri(Setting.Global.GetFieldAsString("PaymentProcessingAuthURL"));
        /// <summary>
        /// Base of all data calls (quotes, trades, payments, beneficiaries, metadata); it is read
        /// from the same setting as the HttpClient's BaseAddress.
        /// </summary>
        private Uri _SandboxAddress = new Uri(Setting.Global.GetFieldAsString("PaymentProcessingURL"));
        /// <summary>
        /// Joined with _ClientCode as "code:secret" and Base64-encoded into the Basic header of the
        /// token request.
        /// </summary>
        private string ClientSecret = Setting.Global.GetFieldAsString("PaymentProcessingClientSecret");
        /// <summary>
        /// Random value set by CreateSession before each fresh login and sent unchanged on the
        /// authenticate, login and token requests, so one login's three requests share it.
        /// </summary>
        private string State = "";
        /// <summary>
        /// Authorization code returned by Login and exchanged for tokens by GetToken; it is only
        /// meaningful between those two calls.
        /// </summary>
        private string SessionCode = "";
        /// <summary>
        /// Sent on both the authenticate and the token request; under OAuth 2.0 the two values have
        /// to be identical for the code exchange to be accepted.
        /// </summary>
        private string RedirectUri = "http://payments.example/resources/eburymirror.php";
        /// <summary>
        /// Static and sent as X-CONTACT-ID. GetToken replaces it with the sub claim of the ID token
        /// whenever that payload parses as JSON.
        /// </summary>
        private static string ContactID = "YOUR_CONTACT_ID";
        /// <summary>
        /// Static bearer token put on each data request by AddHeaders. Because it is static, a
        /// token obtained by one instance is reused by all the others until currentSessionExpiry.
        /// </summary>
        private static string AccessToken = "";
        private static string IDToken = "";
        /// <summary>
        /// Starts an hour in the past, so the first CreateSession in the process always runs the
        /// full login. GetToken then moves it forward by expires_in seconds.
        /// </summary>
        private static DateTime currentSessionExpiry = DateTime.Now.AddHours(-1);
        /// <summary>
        /// One client per instance. Its DefaultRequestHeaders are overwritten by GetToken (Basic)
        /// and by AddHeaders (Bearer plus custom headers), so each request carries whatever was set
        /// last.
        /// </summary>
        private HttpClient Client = new HttpClient()
        {
            BaseAddress = new Uri(Setting.Global.GetFieldAsString("PaymentProcessingURL"))
        };
        /// <summary>
        /// Only ever appended to, once per group posted with success, and never cleared here, so
        /// IDs accumulate across repeated CreateMultipayment calls on one instance.
        /// </summary>
        private List<string> paymentIDs = new List<string>();
        /// <summary>The multipayment IDs of the payments sent, one per currency group.</summary>
        public List<string> PaymentIDs { get { return paymentIDs; } }

        /// <summary>
        /// Last quote stored by GetQuote.
        /// </summary>
        private LinkEbury.QuoteResponse paymentQuote;
        /// <summary>
        /// Last trade stored by CreateTrade, with the settlement bank details from the response.
        /// </summary>
        private LinkEbury.ConfirmedTrade paymentTrade;
        /// <summary>
        /// Defaults to two days after construction. CreateMultipayment overwrites it with each
        /// export line's PayDate, so after grouping it holds the PayDate of the last line.
        /// </summary>
        private DateTime _ValueDate = DateTime.Now.AddDays(2);
        private DateTime ValueDate { get { return this._ValueDate; } }
        /// <summary>
        /// Set to true when a quote request gets HTTP 409 and never reset here, so from then on
        /// GetQuote on this instance returns an empty string without calling the API.
        /// </summary>
        private bool CutOff;
        /// <summary>
        /// Groups built by CreateMultipayment. Keys are 0, 1, 2… in order of first appearance, and
        /// each list holds lines with the same CurrencyID and AccountCurrencyID.
        /// </summary>
        Dictionary<int, List<BankPaymentExportValues>> currencyGroup = new Dictionary<int, List<BankPaymentExportValues>>();

        public LinkEbury()
        {
            // Loads URL, client code, user name and sub-client ID from global settings, so a new
            // instance can log in without further setup.
            Initialize();
        }

        public void Initialize()
        {
            // Fills fields kept on LinkBase from the global settings; later overloads only
            // override these when given a value.
            this._Url = Setting.Global.GetFieldAsString("PaymentProcessingURL");
            this._ClientCode = Setting.Global.GetFieldAsString("PaymentProcessingClientCode");            
            this._Username = Setting.Global.GetFieldAsString("PaymentProcessingUserName");                         //Login ID
            this.SubClientID = Setting.Global.GetFieldAsString("PaymentProcessingClientID");
        }

        /// <summary>
        /// Reloads all settings, then applies any non-empty argument. ClientCode replaces
        /// SubClientID, the client_id sent on data calls, and leaves _ClientCode, the one used at
        /// login, unchanged.
        /// </summary>
        public void Initialize(string Url, string ClientCode, string Username)
        {
            this.Initialize();

            if (!string.IsNullOrEmpty(Url))
                this._Url = Url;

            if (!string.IsNullOrEmpty(ClientCode))
                this.SubClientID = ClientCode;

            if (!String.IsNullOrEmpty(Username))
                this._Username = Username;

            if (string.IsNullOrEmpty(ClientCode))
                this.SubClientID = Setting.Global.GetFieldAsString("PaymentProcessingClientID");
        }


        #region Private Functions

        /// <summary>
        /// First step of the login: requests the authorize endpoint with scope openid and
        /// response_type code, passing the session State and RedirectUri.
        /// </summary>
        public bool Authentication()
        {
            // _AuthAddress is formatted with Uri.ToString, so the path is appended directly after
            // the configured base.
            string url = string.Format("{0}/authenticate?scope=openid&response_type=code&client_id={1}&state={2}&redirect_uri={3}",
                                                       _AuthAddress, _ClientCode, this.State, this.RedirectUri);
                           
            // .Result blocks the calling thread until the response arrives; every API call in this
            // class waits this way.
            using (var res = Client.GetAsync(new Uri(url)).Result)
            {
                var response = res.Content.ReadAsStringAsync().Result;
                dynamic json = null;
                
                // The outcome is read inverted: when Helper.TryJsonDeserialize returns false the
                // step counts as success. A body it can parse is treated as an error object.
                if (!Helper.TryJsonDeserialize(response, out json, true))
                {
                    return true;
                }

                try
                {
                    // The error text is built from the dynamic JSON; if a property can't be bound
                    // the exception is logged instead of shown, and the method still returns
                    // false.
                    UI.ShowErrorDialog("Ebury authentication failed. " + json.Message + " " + json.error + " " + json.error_description);
                }
                catch (Exception ex)
                {
                    Log.AddException(ex);
                }
                return false;
            }
        }

        /// <summary>
        /// Second login step: posts client ID, State, e-mail (the user name) and the password set
        /// by CreateSession as a form, then keeps the returned code for GetToken.
        /// </summary>
        public bool Login()
        {
            var str = new FormUrlEncodedContent(new[]
                                                {
                                                    new KeyValuePair<string, string>("client_id", _ClientCode),
                                                    new KeyValuePair<string, string>("state", this.State),
                                                    new KeyValuePair<string, string>("email", _Username),
                                                    new KeyValuePair<string, string>("password", _Password)
                                                });
            string url = string.Format("{0}/login", _AuthAddress);

            using (var res = Client.PostAsync(url, str).Result)
            {
                var response = res.Content.ReadAsStringAsync().Result;

                try
                {
                    // A body that Newtonsoft can't parse throws here and ends in the catch, which
                    // shows the raw response and returns false.
                    dynamic json = JsonConvert.DeserializeObject(response);

                    this.SessionCode = json.code;
                    return true;
                }
                catch
                {
                    UI.ShowErrorDialog("Ebury link: " + response);
                    return false;
                }
            }
        }

        /// <summary>
        /// Third login step: exchanges SessionCode for tokens with the authorization_code grant,
        /// then sets the shared AccessToken, ContactID and expiry.
        /// </summary>
        public bool GetToken()
        {
            var str = new FormUrlEncodedContent(new[]
                                                {
                                                    new KeyValuePair<string, string>("grant_type","authorization_code"),
                                                    new KeyValuePair<string, string>("code", this.SessionCode),
                                                    new KeyValuePair<string, string>("state", this.State),
                                                    new KeyValuePair<string, string>("redirect_uri", this.RedirectUri)
                                                });
            string url = string.Format("{0}/token", this._AuthAddress, this._ClientCode, this.State, 
                                                this.RedirectUri);

            // Basic client credentials go on DefaultRequestHeaders, so they stay on this client
            // until AddHeaders clears them before the next data call.
            this.Client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic",
                                                               Base64Encode(_ClientCode + ":" + this.ClientSecret));
            
            using (var res = this.Client.PostAsync(url, str).Result)
            {
                var response = res.Content.ReadAsStringAsync().Result;
                
                try
                {
                    dynamic json = JsonConvert.DeserializeObject(response);

                    AccessToken = json.access_token;
                    IDToken = json.id_token;
                    // JWT.Payload from the jose library returns the middle, payload part of the
                    // token as a JSON string, which replaces the raw token kept on the line
                    // before.
                    IDToken  = JWT.Payload((string)json.id_token);
                    
                    dynamic json1;

                    // The sub claim of that payload becomes ContactID. If the payload doesn't
                    // parse, the previous ContactID is kept.
                    if (Helper.TryJsonDeserialize(IDToken, out json1))
                    {
                        ContactID = json1.sub;
                    }

                    // Example: expires_in 3600 sets the expiry one hour from now, and
                    // CreateSession skips the login until then.
                    int expiry = json.expires_in;

                    currentSessionExpiry = DateTime.Now.AddSeconds(expiry);

                    return true;
                }
                catch
                {
                    UI.ShowErrorDialog("Ebury link: " + response);
                    return false;
                }
            }
        }

        /// <summary>
        /// Returns true at once while the shared token is unexpired. Otherwise it generates a new
        /// State and runs Authentication, password entry, Login and GetToken, stopping with false
        /// at the first step that fails.
        /// </summary>
        public bool CreateSession()
        {
            // The check uses only the static expiry, so an instance that never logged in itself
            // still reuses a token fetched by another instance.
            if (DateTime.Now < currentSessionExpiry)
                return true;

            // A Guid without hyphens gives 32 hexadecimal characters, a fresh value for each login
            // attempt.
            this.State = Guid.NewGuid().ToString().Replace("-","");

            try
            {
                if (Authentication()==true)
                {
                    // With no override password the user is prompted in a modal form, which runs
                    // on the calling thread. Cancelling returns false before any credentials are
                    // sent.
                    if (string.IsNullOrEmpty(this._OverRidePassword))
                    {
                        using (GRPPasswordForm f = new GRPPasswordForm())
                        {
                            f.QueryText = string.Format("Please enter the password for the following client ID and user name.\r\nClient ID: {0}\r\nUser Name: {1}", this._ClientCode, this._Username);

                            f.ShowDialog();

                            if (f.DialogResult == DialogResult.OK)
                                this._Password = f.PasswordText;
                            else
                                return false;
                        }
                    }
                    else
                    {
                        // An override password skips the prompt; the thread then pauses for one
                        // second before Login is called.
                        this._Password = this._OverRidePassword;
                        System.Threading.Thread.Sleep(1000);
                    }

                    if (!Login())
                        return false;

                    if (!GetToken())
                        return false;

                    return true;
                }
                return false;
            }
            catch(Exception ex)
            {
                Log.AddException(ex);
                return false;
            }
        }

        /// <summary>
        /// Must run before each data call: it clears every default header, including the Basic
        /// credentials left by GetToken, then adds contact ID, API key and the bearer token.
        /// </summary>
        private void AddHeaders()
        {
            // Clear down the headers in case they have been used already
            this.Client.DefaultRequestHeaders.Clear();
            this.Client.DefaultRequestHeaders.Add("X-CONTACT-ID", ContactID);
            this.Client.DefaultRequestHeaders.Add("X-API-Key", APIKey);
            this.Client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", AccessToken);
        }

        /// <summary>
        /// Requests a spot quote to buy value.Nett in the line's account currency, paying with its
        /// CurrencyID currency. It returns the quote ID, or an empty string on any failure.
        /// </summary>
        public string GetQuote(BankPaymentExportValues value)
        {
            try
            {
                if (!CreateSession())
                    return string.Empty;

                // After one 409 reply the instance stops asking for quotes; see CutOff.
                if (CutOff == true)
                    return string.Empty;

                LinkEbury.QuoteRequest q = new LinkEbury.QuoteRequest();

                // Example: CurrencyID for GBP and AccountCurrencyID for EUR with Nett 100 asks to
                // buy 100 EUR paid for in GBP.
                q.sell_currency = Helper.GetCurrencyISO(value.CurrencyID);
                q.buy_currency = Helper.GetCurrencyISO(value.AccountCurrencyID);
                q.amount = value.Nett;
                q.operation = "buy";

                using (var str = new StringContent(JsonConvert.SerializeObject(q), Encoding.UTF8, "application/json"))
                {
                    string url = string.Format("{0}/quotes?quote_type=quote&client_id={1}", _SandboxAddress, this.SubClientID);

                    this.AddHeaders();

                    using (var res = Client.PostAsync(url, str).Result)
                    {
                        // HTTP 409 sets CutOff and returns "" before the body is read.
                        if (res.StatusCode == System.Net.HttpStatusCode.Conflict)
                        {
                            this.CutOff = true;
                            return "";
                        }
                        var response = res.Content.ReadAsStringAsync().Result;

                        dynamic json = null;

                        if (!Helper.TryJsonDeserialize(response, out json))
                        {
                            Log.AddMessage("Error getting quote:" + json.message);
                            return string.Empty;
                        }
                        else if (json.quote_id != null)
                        {
                            this.paymentQuote = new LinkEbury.QuoteResponse()
                            {
                                quote_id = json.quote_id,
                                book_trade = json.book_trade,
                                buy_amount = json.buy_amount,
                                buy_currency = json.buy_currency,
                                inverse_rate = json.inverse_rate,
                                quoted_rate = json.quoted_rate,
                                sell_amount = json.sell_amount,
                                sell_currency = json.sell_currency,
                                value_date = json.value_date
                            };

                            return this.paymentQuote.quote_id;
                        }
                        else if (json.message != null)
                        {
                            Log.AddMessage("Error getting quote:" + json.message);

                            return string.Empty;
                        }

                        return string.Empty;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
                return string.Empty;
            }
        }

        /// <summary>
        /// Books a spot trade against a quote ID from GetQuote and stores the trade ID and
        /// settlement bank details in paymentTrade. It returns the trade ID, or "" on failure.
        /// </summary>
        public string CreateTrade(string quoteID)
        {
            try
            {
                if (!CreateSession())
                    return string.Empty;

                LinkEbury.NewTrade q = new LinkEbury.NewTrade();

                q.trade_type = "spot";
                q.reason = "Test";

                using (var str = new StringContent(JsonConvert.SerializeObject(q), Encoding.UTF8, "application/json"))
                {
                    string url = string.Format("{0}/trades?quote_id={1}&client_id={2}", _SandboxAddress, quoteID, this.SubClientID);

                    this.AddHeaders();

                    using (var res = Client.PostAsync(url, str).Result)
                    {
                        var response = res.Content.ReadAsStringAsync().Result;

                        dynamic json = null;

                        // Any parsed body goes down the success path; a body without bank_account
                        // makes the property reads throw, which the outer catch turns into "".
                        if (Helper.TryJsonDeserialize(response, out json))
                        {
                            this.paymentTrade = new LinkEbury.ConfirmedTrade();
                            this.paymentTrade.trade_id = json.trade_id;

                            this.paymentTrade.bank_account = new Bank_Account();
                            this.paymentTrade.bank_account.account_number = json.bank_account.account_number;
                            this.paymentTrade.bank_account.iban = json.bank_account.iban;
                            this.paymentTrade.bank_account.swift_code = json.bank_account.swift_code;

                            return this.paymentTrade.trade_id;
                        }
                        else
                            return string.Empty;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns the parsed trade list for SubClientID, or null when the session can't be created
        /// or an exception is thrown.
        /// </summary>
        public object GetTrades()
        {
            try
            {
                if (!CreateSession())
                    return null;

                string url = string.Format("{0}/trades?client_id={1}", this._SandboxAddress, this.SubClientID);

                this.AddHeaders();

                using (var res = this.Client.GetAsync(url).Result)
                {
                    var response = res.Content.ReadAsStringAsync().Result;
                    object json = null;

                    // The parse result is not checked, so the caller gets whatever
                    // Helper.TryJsonDeserialize left in json.
                    Helper.TryJsonDeserialize(response, out json);

                    return json;
                }
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
                return null;
            }
        }

        /// <summary>
        /// Same as GetTrades for one trade ID; the parse result is returned without checking it.
        /// </summary>
        public object GetTrade(string tradeID)
        {
            try
            {
                if (!CreateSession())
                    return null;

                string url = string.Format("{0}/trades/{1}?client_id={2}", this._SandboxAddress, tradeID, this.SubClientID);

                this.AddHeaders();

                using (var res = this.Client.GetAsync(url).Result)
                {
                    var response = res.Content.ReadAsStringAsync().Result;
                    object json = null;

                    Helper.TryJsonDeserialize(response, out json);

                    return json;
                }
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
                return null;
            }
        }

        #endregion
        #region Partner Level Functions

        /// <summary>
        /// The LinkBase trade entry point; it delegates to CreateMultipayment.
        /// </summary>
        public override bool MakeTrade()
        {
            return this.CreateMultipayment();
        }

        /// <summary>
        /// Returns the parsed payment list for SubClientID, or null when login fails or an
        /// exception is thrown.
        /// </summary>
        public object GetPayments()
        {
            try
            {
                if (!CreateSession())
                    return null;

                string url = string.Format("{0}/payments?client_id={1}", this._SandboxAddress,
                                                                         this.SubClientID);

                this.AddHeaders();

                using (var res = this.Client.GetAsync(url).Result)
                {
                    var response = res.Content.ReadAsStringAsync().Result;
                    object json = null;

                    Helper.TryJsonDeserialize(response, out json);

                    return json;
                }
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
                return null;
            }
        }

        /// <summary>
        /// Returns one parsed payment by ID, or null on session failure or exception; the parse
        /// result is not checked.
        /// </summary>
        public object GetPayment(string paymentID)
        {
            try
            {
                if (!CreateSession())
                    return null;

                string url = string.Format("{0}/payments/{1}?client_id={2}", this._SandboxAddress,
                                                                             paymentID,
                                                                             this.SubClientID);
                this.AddHeaders();

                using (var res = this.Client.GetAsync(url).Result)
                {
                    var response = res.Content.ReadAsStringAsync().Result;
                    object json = null;

                    Helper.TryJsonDeserialize(response, out json);

                    return json;
                }
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
                return null;
            }
        }

        /// <summary>
        /// Groups the export lines by CurrencyID and AccountCurrencyID and posts one multipayment per group with
        /// accept_immediately. It stops with false at the first failing group, and groups already
        /// posted stay posted. It returns true only when at least one group was sent and none
        /// failed, so an empty export gives false.
        /// </summary>
        public bool CreateMultipayment()
        {
            // Runs before grouping, so a failed login returns false without touching currencyGroup
            // or the export lines.
            if (!CreateSession())
                return false;

            // Each group's request uses the currency of its own lines as sell_currency.
            string currency = "GBP";

            // Cleared each call so that groups from an earlier run aren't posted again; PaymentIDs
            // is not cleared.
            this.currencyGroup.Clear();

            foreach (BankPaymentExportValues value in this._ExportValues)
            {
                currency = Helper.GetCurrencyISO(value.CurrencyID);
                // Every line overwrites _ValueDate, so all groups get the PayDate of the last
                // export line as their value date.
                _ValueDate = value.PayDate;
                
                // Group the different currencies, because you are not allowed to pay a multipayment
                // from a different wallet
                int groupKey = this.currencyGroup.Count;
                foreach (KeyValuePair<int, List<BankPaymentExportValues>> g in this.currencyGroup)
                    if (g.Value[0].CurrencyID == value.CurrencyID && g.Value[0].AccountCurrencyID == value.AccountCurrencyID)
                        groupKey = g.Key;
                // When no match is found, groupKey is still the group count, a key not yet used,
                // so a new group is added.
                if (!this.currencyGroup.ContainsKey(groupKey))
                    this.currencyGroup.Add(groupKey, new List<BankPaymentExportValues>());
                this.currencyGroup[groupKey].Add(value);
            }

            // For each currency carry out the multiple payment
            foreach (KeyValuePair<int,List<BankPaymentExportValues>> list in this.currencyGroup )
            {
                List<NewMultiPayment> Payments = new List<NewMultiPayment>();
                // sell_currency for the request comes from the group's first line, which shares
                // CurrencyID with every other line in the group.
                currency = Helper.GetCurrencyISO(list.Value[0].CurrencyID);
                
                foreach (BankPaymentExportValues value in list.Value.ToArray())
                {

                    // Every line becomes one spot "buy" element: payment_amount is Nett in the
                    // account currency, with the bank and beneficiary details taken straight from
                    // the export line.
                    Payments.Add(new NewMultiPayment()
                    {
                        account_number = value.AccountNumber,
                        bank_address = value.BankAddress1,
                        bank_code = value.AccountSortCode,
                        bank_country =  value.BankCountry,
                        bank_name = value.BankName,
                        beneficiary_address =  value.BeneficiaryAddress1,
                        beneficiary_country = value.BeneficiaryCountry,
                        beneficiary_name = value.BeneficiaryName,
                        direction = "buy",
                        iban =  value.AccountIBAN,
                        payment_currency = Helper.GetCurrencyISO(value.AccountCurrencyID),
                        payment_amount = value.Nett,
                        reason_for_trade = "Salary Payment",
                        reference = DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd"),    //Needs to be a date. But today will always fail.
                        swift_code = value.AccountSwiftBIC,
                        trade_type = "spot",
                        value_date = ValueDate.ToString("yyyy-MM-dd")
                        
                    });
                }

                // The whole group is sent as one JSON array; field names come from NewMultiPayment
                // exactly as written.
                string requestObject = JsonConvert.SerializeObject(Payments.ToArray());

                if (this._Debug)
                    Console.WriteLine("CreateMultipayment Request: " + requestObject);

                using (var str = new StringContent(requestObject, Encoding.UTF8, "application/json"))
                {
                    // accept_immediately=true is sent with the group, and sell_currency selects
                    // the currency the group is paid from.
                    string url = string.Format("{0}/multipayments?client_id={1}&sell_currency={2}&accept_immediately=true", _SandboxAddress, 
                                            this.SubClientID, currency);
                    if (this._Debug)
                        Console.WriteLine("CreateMultipayment Request URL: " + url);

                    this.AddHeaders();

                    using (var res = Client.PostAsync(url, str).Result)
                    {
                        var response = res.Content.ReadAsStringAsync().Result;
                        if (this._Debug)
                            Console.WriteLine("CreateMultipayment Response: " + response);

                        dynamic json = null;

                        // A body that doesn't parse marks the group's lines with rate 1 and an
                        // error text, then returns false.
                        if (Helper.TryJsonDeserialize(response, out json))
                        {
                            try
                            {
                                // Errors are read from the first element of the reply. If it has
                                // no errors list, the property access or the loop throws, the
                                // empty catch swallows it and the reply is handled as a success.
                                dynamic errors = json[0].errors;

                                string errorMessage = string.Empty;

                                foreach (dynamic obj in errors)
                                {
                                    errorMessage += obj.message + "\n";
                                }
                                // This log line is written whenever errors could be enumerated,
                                // but false is returned only if at least one message was
                                // collected.
                                Log.AddMessage("The Ebury API returned an error when uploading the payments.\n" + errorMessage);

                                if (!String.IsNullOrEmpty(errorMessage))
                                {
                                    return false;
                                }

                            }
                            catch
                            {
                            }

                            // Assume that if a batch has not been created then no transaction will be created
                            // so there is nothing to set. So only set transactions if there is a batch.
                            try
                            {
                                LinkEbury.ConfirmedTrade trade = new LinkEbury.ConfirmedTrade();
                                // The multipayment ID and the client_rate of the first trade
                                // detail are written back to every line of the group; a missing
                                // field throws and the method returns false.
                                trade.trade_id = json[0].multipayment_id;
                                decimal contractRate = Convert.ToDecimal(json[0].trade_details[0].client_rate);
                                string APIRefences = Convert.ToString(json[0].multipayment_id);

                                UpdatePaymentValues(list.Value, contractRate, APIRefences, string.Empty);
                                // Groups posted earlier in this call stay recorded here even if a
                                // later group fails.
                                paymentIDs.Add(APIRefences);
                            }
                            catch (Exception ex)
                            {
                                Log.AddException(ex);
                                return false;
                            }
                        }
                        else
                        {
                            UpdatePaymentValues(list.Value, 1, string.Empty, "Multipayment Faild");

                            return false;
                        }
                    }
                }
            }
            return this.currencyGroup.Count > 0;
        }

        /// <summary>
        /// Builds the beneficiary from the bank account's database row and stores the returned IDs
        /// on that account. It returns false if the upload or storing fails.
        /// </summary>
        public override bool AddBeneficiary(BankAccount ba, Bank b)
        {
            NewBeneficiary ben = new NewBeneficiary(ba.ID);

            dynamic result =  AddBeneficiary(ben);
            bool response = true;
            
            try
            {
                // When the inner AddBeneficiary returns the boolean false, reading BeneficiaryID
                // from it throws; that is caught, so a failed upload also yields false here.
                BankAccount.SetBeneficiaryID(ba.ID, result.BeneficiaryID, result.AccountID);
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
                response = false;
            }

            return response;
        }

        /// <summary>
        /// Uploads one beneficiary. It returns false (as an object) on failure, or an ExpandoObject
        /// with BeneficiaryID and the AccountID of the first bank account on success.
        /// </summary>
        public object AddBeneficiary(NewBeneficiary Beneficiary)
        {
            if (!CreateSession())
                return false;

            dynamic result = this.UploadBeneficiary(Beneficiary);

            if (result == null)
                return false;

            // A reply without beneficiary_id is treated as an error; its message and
            // error_description are logged.
            if (result.beneficiary_id == null)
            {
                string message = result.message;
                string errorDescription = result.error_description;
                Log.AddMessage(string.Format("Error creating Ebury beneficiary, \r\n{0}\r\n{1}\r\n", message, errorDescription));
                return false;
            }
            else
            {
                dynamic ben = new ExpandoObject();

                ben.BeneficiaryID = (string)result.beneficiary_id;
                // Only the first bank account of the created beneficiary is used.
                ben.AccountID = (int)result.bank_accounts[0].account_id;

                return ben;
            }
        }

        /// <summary>
        /// Creates beneficiaries for export lines with no BeneficiaryID, in list order, stopping at
        /// the first failure. Lines handled before that keep their new IDs, both on the line and in
        /// the database.
        /// </summary>
        public bool AddBeneficiaries()
        {
            if (!CreateSession())
                return false;

            foreach (BankPaymentExportValues bpe in this._ExportValues)
            {
                // Lines that already have a BeneficiaryID are skipped, so a rerun after a partial
                // failure resumes with the first line still missing one.
                if (string.IsNullOrEmpty(bpe.BeneficiaryID))
                {
                    NewBeneficiary Ben = new NewBeneficiary(bpe);
                    dynamic result = this.UploadBeneficiary(Ben);

                    if (result == null)
                    {
                        Log.AddMessage(string.Format("Error creating Ebury beneficiary, {0} {1} {2}\r\n", bpe.Reference, bpe.BeneficiaryForename, bpe.BeneficiarySurname));
                        return false;
                    }

                    if (result.beneficiary_id==null)
                    {
                        string message = result.message;
                        Log.AddMessage(string.Format("Error creating Ebury beneficiary, {0} {1} {2} \r\n{3}\r\n", bpe.Reference, bpe.BeneficiaryForename, bpe.BeneficiarySurname, message));
                        return false;
                    }
                    else
                    {
                        // The new IDs go onto the export line and, through
                        // BankAccount.SetBeneficiaryID, onto the stored bank account.
                        bpe.BeneficiaryID = result.beneficiary_id;
                        bpe.BeneficiaryAccountID = result.bank_accounts[0].account_id;
                        BankAccount.SetBeneficiaryID(bpe.AccountID, bpe.BeneficiaryID, bpe.BeneficiaryAccountID);
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Posts one beneficiary body. It returns the boxed value false when the session can't be
        /// created, null after an exception, and otherwise whatever Helper.TryJsonDeserialize
        /// produced.
        /// </summary>
        private object UploadBeneficiary(NewBeneficiary Ben)
        {
            if (!CreateSession())
                return false;

            try
            {
                using (var str = new StringContent(JsonConvert.SerializeObject(Ben), Encoding.UTF8, "application/json"))
                {
                    string url = string.Format("{0}/beneficiaries?client_id={1}", this._SandboxAddress,
                                                                          this.SubClientID);
                
                    this.AddHeaders();

                    using (var res = Client.PostAsync(url, str).Result)
                    {
                        var response = res.Content.ReadAsStringAsync().Result;

                        object json = null;

                        Helper.TryJsonDeserialize(response, out json);

                        return json;    
                    }
                }
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
                return null;
            }
        }

        /// <summary>
        /// Updates a stored beneficiary from the bank account's database row by PATCH. The
        /// beneficiary list is fetched first, which can show a message dialog.
        /// </summary>
        public override bool UpdateBeneficiary(BankAccount ba, Bank b, string BeneficiaryID)
        {
            GetBeneficiaries(); 

            if (!CreateSession())
                return false;

            Beneficiary Ben = new Beneficiary(ba.ID);

            System.Net.Http.HttpResponseMessage res = this.UpdateBeneficiary(BeneficiaryID, Ben);

            // On a non-success status the API's message, when the body parses, is logged and the
            // method returns false.
            if (!res.IsSuccessStatusCode)
            {
                string message = "";
                var response = res.Content.ReadAsStringAsync().Result;

                dynamic json = null;

                if (Helper.TryJsonDeserialize(response, out json))
                    message = json.message;

                Log.AddMessage(string.Format("Error updating Ebury beneficiary, \r\n{0}\r\n", message));
                return false;
            }
            else
            {
                return true;
            }
            
        }

        /// <summary>
        /// Sends the PATCH with the current headers and blocks on the result; the response is
        /// handed to the caller, which reads its body.
        /// </summary>
        private System.Net.Http.HttpResponseMessage UpdateBeneficiary(string BeneficiaryID, Beneficiary Ben)
        {
            using (var str = new StringContent(JsonConvert.SerializeObject(Ben), Encoding.UTF8, "application/json"))
            {
                string url = string.Format("{0}beneficiaries/{1}?client_id={2}", this._SandboxAddress,
                                                                      BeneficiaryID,
                                                                      this.SubClientID);

                this.AddHeaders();

                // The type argument is not used by PatchAsJsonAsync; the body is the StringContent
                // already built.
                var res = PatchAsJsonAsync<string>(url, str);

                return res.Result;
            }
        }
        /// <summary>
        /// Deletes a beneficiary and reports only whether the HTTP status was a success; the body
        /// is parsed and discarded.
        /// </summary>
        public bool DeleteBeneficiary(string BeneficiaryID)
        {
            if (!CreateSession())
                return false;

            string url = string.Format("{0}beneficiaries/{1}?client_id={2}", this._SandboxAddress,
                                                                      BeneficiaryID,
                                                                      this.SubClientID);

            this.AddHeaders();

            using (var res = Client.DeleteAsync(url).Result)
            {
                var response = res.Content.ReadAsStringAsync().Result;
                dynamic json = null;

                Helper.TryJsonDeserialize(response, out json);

                return res.IsSuccessStatusCode;
            }
        }

        /// <summary>
        /// Returns the parsed beneficiary list, or null on session failure or exception.
        /// </summary>
        public override object GetBeneficiaries()
        {
            try
            {
                if (!CreateSession())
                    return null;

                string url = string.Format("{0}/beneficiaries?client_id={1}", this._SandboxAddress, this.SubClientID);

                this.AddHeaders();

                using (var res = Client.GetAsync(url).Result)
                {
                    var response = res.Content.ReadAsStringAsync().Result;
                    dynamic json = null;

                    if (Helper.TryJsonDeserialize(response, out json))
                    {
                        try
                        {
                            // Shows any message the reply carries. A failure reading it is
                            // swallowed so the parsed reply is still returned.
                            UI.ShowMessageDialog("API returned: " + json.message);
                        }
                        catch{}
                    }

                    return json;
                    
                }
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
                return null;
            }
        }

        /// <summary>
        /// Payers are not sent to this API; the call does nothing and reports success.
        /// </summary>
        public override bool UpdatePayer(Agency a)
        {
            return true;
        }

        /// <summary>
        /// Requests the given path and parses the reply, but returns nothing; exceptions are only
        /// logged.
        /// </summary>
        public void GetDocument(string request)
        {
            try
            {
                if (!CreateSession())
                    return;

                string url = string.Format("{0}" + request, _SandboxAddress, this.SubClientID);

                this.AddHeaders();

                using (var res = Client.GetAsync(request).Result)
                {
                    var response = res.Content.ReadAsStringAsync().Result;
                    object json = null;

                    Helper.TryJsonDeserialize(response, out json);
                }
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
            }
        }

        #endregion
        #region Payment Functions
        /// <summary>
        /// Body of the beneficiary creation request. Field names are serialized as written, and
        /// fields no constructor sets stay as empty strings, false or an empty list.
        /// </summary>
        public class NewBeneficiary
        {
            public bool email_notification = false;
            public string name = string.Empty;
            public List<string> email_addresses = new List<string>();
            public string address_line_1 = string.Empty;
            public string post_code = string.Empty;
            public string country_code = string.Empty;
            public string account_number = string.Empty;
            public string bank_address_line_1 = string.Empty;
            public string bank_country_code = string.Empty;
            public string bank_currency_code = string.Empty;
            public string bank_identifier = string.Empty;
            public string bank_name = String.Empty;
            public string correspondent_account = String.Empty;
            public string correspondent_swift_code = String.Empty;
            public string iban = String.Empty;
            public string inn = String.Empty;
            public string kbk = String.Empty;
            public string kio = String.Empty;
            public string kpp = String.Empty;
            public string reason_for_trade = String.Empty;
            public string reference_information = String.Empty;
            public string russian_central_bank_account = String.Empty;
            public string vo = String.Empty;
            public string swift_code = String.Empty;
            public string BeneficiaryReference = String.Empty;


            /// <summary>
            /// Builds the body from an export line. Country names are converted to codes and the
            /// account currency ID to its ISO code through Helper.
            /// </summary>
            public NewBeneficiary(BankPaymentExportValues ExportItem)
            {
                this.name = ExportItem.BeneficiaryName;
                this.address_line_1 = ExportItem.BeneficiaryAddress1;
                this.post_code = ExportItem.BenificiaryPostCode;
                this.country_code = Helper.GetCountryCodeFromName(ExportItem.BeneficiaryCountry);
                this.account_number = ExportItem.AccoountNo;
                this.bank_address_line_1 = ExportItem.BankAddress1;
                this.bank_country_code = Helper.GetCountryCodeFromName(ExportItem.BankCountry);
                this.bank_currency_code = Helper.GetCurrencyISO(ExportItem.AccountCurrencyID);
                this.bank_name = ExportItem.BankName;
                this.iban = ExportItem.AccountIBAN;
                this.swift_code = ExportItem.AccountSwiftBIC;
            }

            /// <summary>
            /// Builds the body from the BankAccount_GetBeneficiary row for a bank account ID, which
            /// is opened when the object is constructed.
            /// </summary>
            public NewBeneficiary(int BankAccountID)
            {
                using (DataObject DO = new DataObject())
                {
                    DO.AddParameter("ID", BankAccountID);
                    DO.Open("BankAccount_GetBeneficiary");

                    this.name = DO.GetFieldAsString("BenBAName");
                    this.country_code = Helper.GetCountryCodeFromName(DO.GetFieldAsString("ContractorCountry"));
                    this.bank_country_code = Helper.GetCountryCodeFromName(DO.GetFieldAsString("BenBankCountry"));
                    this.post_code = DO.GetFieldAsString("ContractorPostCode");
                    this.bank_currency_code = Helper.GetCurrencyISO(DO.GetFieldAsInt("BenBACurrencyID"));
                    this.account_number = DO.GetFieldAsString("BenBANumber");
                    this.iban = DO.GetFieldAsString("BenBAIBAN");
                    this.swift_code = DO.GetFieldAsString("BenBankSWIFT");
                    // Only the first line of the contractor address is used. Split always yields
                    // at least one element, so the guard always passes.
                    string[] result = DO.GetFieldAsString("ContractorAddress").Replace("\r\n", "¬").Split('¬');
                    if (result.Length > 0)
                        address_line_1 = Helper.StripOutInvalidSWIFTCharacter(result[0]).PadRight(35, ' ');
                }
            }
        }

        /// <summary>
        /// Smaller body sent by PATCH when updating a beneficiary.
        /// </summary>
        private class Beneficiary
        {
            public bool email_notification = false;
            public string name = string.Empty;
            public string address_line_1 = string.Empty;
            public string post_code = string.Empty;
            public string country_code = string.Empty;
            public string bank_country_code = string.Empty;
            public string bank_currency_code = string.Empty;
            public string account_number = string.Empty;
            public string iban = String.Empty;
            public string swift_code = string.Empty;

            public Beneficiary(BankPaymentExportValues ExportItem)
            {
                this.name = ExportItem.BeneficiaryName;
                this.address_line_1 = ExportItem.BeneficiaryAddress1;
                this.country_code = Helper.GetCountryCodeFromName(ExportItem.BeneficiaryCountry);
                this.bank_country_code = Helper.GetCountryCodeFromName(ExportItem.BankCountry);
                this.post_code = ExportItem.BenificiaryPostCode;
                this.bank_currency_code = Helper.GetCurrencyISO(ExportItem.AccountCurrencyID);
                // From an export line, account_number holds the IBAN when one exists, else the
                // account number; iban itself is left empty by this constructor.
                if (String.IsNullOrWhiteSpace(ExportItem.AccountIBAN))
                {
                    this.account_number = ExportItem.AccoountNo;
                }
                else
                {
                    this.account_number = ExportItem.AccountIBAN;
                }
                this.swift_code = ExportItem.AccountSwiftBIC;
            }

            /// <summary>
            /// From the database row, account number and IBAN are filled separately, and the
            /// address follows the same first-line, strip and pad rule as NewBeneficiary.
            /// </summary>
            public Beneficiary(int BankAccountID)
            {
                using (DataObject DO = new DataObject())
                {
                    DO.AddParameter("ID", BankAccountID);
                    DO.Open("BankAccount_GetBeneficiary");

                    this.name = DO.GetFieldAsString("BenBAName");
                    this.country_code = Helper.GetCountryCodeFromName(DO.GetFieldAsString("ContractorCountry"));
                    this.bank_country_code = Helper.GetCountryCodeFromName(DO.GetFieldAsString("BenBankCountry"));
                    this.post_code = DO.GetFieldAsString("ContractorPostCode");
                    this.bank_currency_code = Helper.GetCurrencyISO(DO.GetFieldAsInt("BenBACurrencyID"));
                    this.account_number = DO.GetFieldAsString("BenBANumber");
                    this.iban = DO.GetFieldAsString("BenBAIBAN");
                    this.swift_code = DO.GetFieldAsString("BenBankSWIFT");
                    string[] result = DO.GetFieldAsString("ContractorAddress").Replace("\r\n", "¬").Split('¬');
                    if (result.Length > 0)
                        this.address_line_1 = Helper.StripOutInvalidSWIFTCharacter(result[0]).PadRight(35, ' ');
                }
            }
        }
        
        /// <summary>
        /// One payment entry; payment_date defaults to today's date as yyyy-MM-dd, taken when the
        /// object is created.
        /// </summary>
        private class Payment
        {
            public string account_id = "99999";
            public string beneficiary_id = string.Empty;
            public decimal amount = 0.00M;
            public string payment_date = DateTime.Today.ToString("yyyy-MM-dd");
            public string reference = string.Empty;
            public string email_beneficiary = "false";
        }

        /// <summary>
        /// A trade ID with its list of payments.
        /// </summary>
        private class PaymentList
        {
            public string trade_id = string.Empty;
            public List<Payment> payments = new List<Payment>();
        }

        /// <summary>
        /// One element of the multipayment array posted by CreateMultipayment; amount is decimal,
        /// every other field is a string.
        /// </summary>
        private class NewMultiPayment
        {
            public string account_number = "";
            public string bank_address = "";
            public string bank_code = "";
            public string bank_country = "";
            public string bank_name = "";
            public string beneficiary_address = "";
            public string beneficiary_name = "";
            public string beneficiary_country = "";
            public string direction = "";
            public string iban = "";
            public string payment_currency = "";
            public decimal payment_amount = 0.00M;
            public string reason_for_trade = "";
            public string reference = "";
            public string swift_code = "";
            public string trade_type = "";
            public string value_date = "";
        }

        /// <summary>
        /// Quote request body; trade_type defaults to spot and operation is set by GetQuote.
        /// </summary>
        private class QuoteRequest
        {
            public string trade_type = "spot";
            public string sell_currency = string.Empty;
            public string buy_currency = string.Empty;
            public decimal amount = 0.00M;
            public string operation = string.Empty;
        }

        /// <summary>
        /// Fields copied from the quote reply by GetQuote; the dynamic JSON values are converted to
        /// these types on assignment.
        /// </summary>
        private class QuoteResponse
        {
            public string quote_id = string.Empty;
            public string sell_currency = string.Empty;
            public decimal sell_amount = 0.00M;
            public string buy_currency = string.Empty;
            public decimal buy_amount = 0.00M;
            public decimal quoted_rate = 0.00M;
            public decimal inverse_rate = 0.00M;
            public string value_date = string.Empty;
            public string book_trade = string.Empty;
        }

        /// <summary>
        /// Trade booking body sent by CreateTrade.
        /// </summary>
        private class NewTrade
        {
            public string trade_type = string.Empty;
            public string reason = string.Empty;
        }

        /// <summary>
        /// Trade ID plus the settlement bank account returned when booking; CreateMultipayment also
        /// uses it to hold the multipayment ID.
        /// </summary>
        private class ConfirmedTrade
        {
            public Bank_Account bank_account;
            public string trade_id = string.Empty;
        }

        private class Bank_Account
        {
            public string account_number = string.Empty;
            public string iban = string.Empty;
            public string swift_code = string.Empty;
        }
        #endregion

        /// <summary>
        /// UTF-8 bytes to Base64, used for the Basic header. Example: "ab:cd" becomes "YWI6Y2Q=".
        /// </summary>
        public string Base64Encode(string plainText)
        {
            var plainTextBytes = Encoding.UTF8.GetBytes(plainText);
            return System.Convert.ToBase64String(plainTextBytes);
        }

        /// <summary>
        /// Writes one result onto every line of a group, passing each line's payment ID, line
        /// number and NettContract with the shared rate, reference and error text to the base
        /// overload.
        /// </summary>
        public void UpdatePaymentValues(List<BankPaymentExportValues> ExportItemList, decimal Rate, string MultipaymentID, string APIError)
        {
            foreach (BankPaymentExportValues bpe in ExportItemList)
            {
                UpdatePaymentValues(bpe.ContractorPaymentID, bpe.LineNumber, bpe.NettContract, Rate, MultipaymentID, "", APIError);
            }
        }

        // patch is new and not available in .NET 4 See: stackoverflow.com/questions/6452725/does-httpclient-support-http-patch
        public Task<HttpResponseMessage> PatchAsJsonAsync<T>(string requestUri, StringContent content)
        {
            // Builds the PATCH request by hand and sends it through this instance's client, so
            // AddHeaders must have run first for the headers to be included.
            var method = new HttpMethod("PATCH");

            var request = new HttpRequestMessage(method, requestUri)
            {
                Content = content
            };

            return Client.SendAsync(request);
        }

        #region Ebury Server API calls, should not need to access Ebury again directly!

        /// <summary>
        /// Returns the parsed beneficiary metadata, or null on session failure or exception.
        /// </summary>
        public object GetBeneficiaryMetaData()
        {
            try
            {
                if (!CreateSession())
                    return null;

                // SubClientID is passed to the format but the string has no placeholder for it, so
                // no client_id is sent.
                string url = string.Format("{0}/metadata/beneficiary", this._SandboxAddress, this.SubClientID);

                this.AddHeaders();

                using (var res = Client.GetAsync(url).Result)
                {
                    var response = res.Content.ReadAsStringAsync().Result;
                    object json = null;

                    Helper.TryJsonDeserialize(response, out json);

                    return json;
                }
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
                return null;
            }
        }

        /// <summary>
        /// Returns the parsed currency metadata. A failed session returns the boxed value false
        /// while an exception returns null, so callers must handle both.
        /// </summary>
        public object GetCurrencyMetaData()
        {
            try
            {
                if (!CreateSession())
                    return false;

                string url = string.Format("{0}/metadata/currency", this._SandboxAddress, this.SubClientID);

                this.AddHeaders();

                using (var res = Client.GetAsync(url).Result)
                {
                    var response = res.Content.ReadAsStringAsync().Result;
                    object json = null;

                    Helper.TryJsonDeserialize(response, out json);

                    return json;
                }
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
                return null;
            }
        }
        #endregion
    }
}
