/*
 * Checks request parameters for services named by strings such as aba, iban or swiftbic. When a
 * parameter has the wrong shape, it builds the error reply for that service. validateAll runs a
 * fixed sequence of regular-expression tests: result format first, then the PIN, then a code rule
 * chosen by service name, and last the account, stopping at the first failure. Every failure
 * except a bad format goes to formatErrormsg, which wraps the message in an XML or JSON body laid
 * out per service, or leaves it as plain text for csv. Both methods are static, share no state and
 * build their patterns on each call.
 */
using System;
using System.Text.RegularExpressions;
namespace BrimeTro
{
    public class validateInput
    {
        /// <summary>
        /// Returns "ok" when every check that applies to the service passes, otherwise the first
        /// failing message, already formatted. Because the order is fixed and the first failure
        /// wins, a request with both a bad PIN and a bad account reports only the PIN. format, pin
        /// and code are passed to IsMatch on every path that reaches them, so a null there throws
        /// ArgumentNullException.
        /// </summary>
        public static String validateAll(string account, string code, string userid, string pin, string format, string service)
        {
            // Exactly six digits, used for sort codes: "123456" passes, "12-34-56" fails.
            Regex patt1 = new Regex("^[0-9]{6}$");
            // Seven to ten digits, used for the account: "1234567" passes, while "123456" and an
            // eleven-digit value fail.
            Regex patt2 = new Regex("^[0-9]{7,10}$");
            // Exactly five digits, used for the PIN.
            Regex patt3 = new Regex("^[0-9]{5}$");
            // Each alternative is anchored on its own, so only the whole lower-case words json,
            // xml or csv match; "JSON" fails because matching is case-sensitive by default.
            Regex patt4 = new Regex("^json$|^xml$|^csv$");
            // Eight characters from upper-case letters, digits and the comma, which inside the
            // brackets is itself an allowed character; lower-case letters fail.
            Regex patt5 = new Regex("^[A-Z,0-9]{8}$");
            // Same character set as the eight-character rule, but exactly eleven long.
            Regex patt6 = new Regex("^[A-Z,0-9]{11}$");
            // Exactly nine digits, used by the aba service.
            Regex patt7 = new Regex("^[0-9]{9}$");
            // One to thirty-four upper-case letters, digits or commas, used by the iban service;
            // spaces and lower case are rejected, so "AB12 3456" fails.
            Regex patt8 = new Regex("^[A-Z,0-9]{1,34}$");
            // At least one letter of either case (commas also pass); digits and spaces fail.
            Regex patt9 = new Regex("^[A-Z,a-z]{1,}$");
            // Zero or more letters, digits, commas, slashes, apostrophes, spaces, periods or
            // hyphens, so an empty string matches; the trailing hyphen in the brackets is literal.
            Regex pattA = new Regex("^[A-Z,a-z,0-9/' .-]{0,}$");

            // A bad format is reported as plain text for every service and is not wrapped. Every
            // later check and formatErrormsg can therefore rely on format being json, xml or csv.
            if (!patt4.IsMatch(format))
                return "INVALID - Result Format";

            // Applies to every service before any code rule, so "1234" or "123456" is rejected
            // whatever the service.
            if (!patt3.IsMatch(pin))
                return formatErrormsg(format, "ERROR - Invalid User ID/PIN", service);

            // The outer if has the inner if as its whole body, so a bad code for any other service
            // falls through to the next check rather than failing here.
            if (!patt1.IsMatch(code))
                if (service.Equals("branchdets") || service.Equals("bvplus"))
                    return formatErrormsg(format, "INVALID - Sortcode", service);

            // Same six-digit rule for two more services; with the check above, four services need
            // a sort-code-shaped code.
            if (!patt1.IsMatch(code))
                if (service.Equals("refvalidate") || service.Equals("deriveibanbic"))
                    return formatErrormsg(format, "INVALID - Sortcode", service);

            // swiftbic accepts only eight characters, so an eleven-character value fails here.
            if (!patt5.IsMatch(code))
                if (service.Equals("swiftbic"))
                    return formatErrormsg(format, "INVALID", service);

            // Same rule for swiftbiclist, written as one condition; it behaves like the nested
            // form above.
            if (!patt5.IsMatch(code) && service.Equals("swiftbiclist"))
                return formatErrormsg(format, "INVALID", service);

            // swiftbic11 needs exactly eleven characters, so an eight-character code fails.
            if (!patt6.IsMatch(code))
                if (service.Equals("swiftbic11"))
                    return formatErrormsg(format, "INVALID", service);

            // For swiftbyloc, code must be letters only and account is free text checked with
            // pattA; the || stops before testing account when code already fails. formatErrormsg
            // has no swiftbyloc branch, so the reply uses the swiftbiclist layout.
            if (!patt9.IsMatch(code) || !pattA.IsMatch(account))
                if (service.Equals("swiftbyloc"))
                    return formatErrormsg(format, "INVALID CHARS", "swiftbiclist");

            // aba requires a nine-digit code.
            if (!patt7.IsMatch(code))
                if (service.Equals("aba"))
                    return formatErrormsg(format, "INVALID", service);

            // Only length and characters are tested for iban, not its internal structure.
            if (!patt8.IsMatch(code))
                if (service.Equals("iban"))
                    return formatErrormsg(format, "INVALID - FORMAT", service);

            // Runs last for every service except swiftbyloc, whose account was checked as free
            // text above. The literal "no" is accepted in place of digits, so account "no" with
            // service aba passes, while "123456" fails with "INVALID - Account".
            if (!patt2.IsMatch(account) && !account.Equals("no") && !service.Equals("swiftbyloc"))
                return formatErrormsg(format, "INVALID - Account", service);

            // Reached only when no applicable rule failed; a service with no code rule, such as
            // cardvalidate2, gets here after only the format, PIN and account checks.
            return "ok";
        }

        /// <summary>
        /// Turns a plain message into the reply body for the given format and service. Each known
        /// service has its own fixed layout in which only result is filled and every other field is
        /// empty. csv, and any service without a branch, get the message back unchanged; for
        /// example, csv with aba returns just "INVALID".
        /// </summary>
        private static String formatErrormsg(String format, String errorMsg, String service)
        {
            // This default is what csv and unlisted services return. The message is inserted
            // without escaping; the constants validateAll passes contain no quotes, ampersands or
            // angle brackets, so the XML and JSON stay well-formed.
            String returnStr = errorMsg;

            // Exact, case-sensitive comparison, matching the lower-case values patt4 accepts.
            if (format.Equals("xml"))
            {
                if (service.Equals("branchdets"))
                {
                    // Full branchdets layout, with the message in result and every other element
                    // empty.
                    returnStr = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><branchdets><result>" + errorMsg + "</result><sortcode></sortcode><bicbank></bicbank><bicbranch></bicbranch><subbranchsuffix></subbranchsuffix><bankname></bankname><owningbank></owningbank><longbank1></longbank1><longbank2></longbank2><ownbc></ownbc><ccode></ccode><supervisorybody></supervisorybody><deletedate></deletedate><changedate></changedate><printindicator></printindicator><bacsstatus></bacsstatus><bacschangedate></bacschangedate><bacsclosedate></bacsclosedate><bacsredirectfrom></bacsredirectfrom><bacsredtoscode></bacsredtoscode><bacssettbank></bacssettbank><bacssettsec></bacssettsec><bacssettsubsec></bacssettsubsec><bacshandbank></bacshandbank><bacshandst></bacshandst><bacsaccnumflg></bacsaccnumflg><bacsddiflg></bacsddiflg><bacsdrdisallowed></bacsdrdisallowed><bacscrdisallowed></bacscrdisallowed><bacscudisallowed></bacscudisallowed><bacsprdisallowed></bacsprdisallowed><bacsbsdisallowed></bacsbsdisallowed><bacsdvdisallowed></bacsdvdisallowed><bacsaudisallowed></bacsaudisallowed><spare1></spare1><spare2></spare2><spare3></spare3><spare4></spare4><chapsretind></chapsretind><chapssstatus></chapssstatus><chapsschangedate></chapsschangedate><chapssclosedate></chapssclosedate><chapsssettmem></chapsssettmem><chapssrbicbank></chapssrbicbank><chapssrbicbr></chapssrbicbr><chapsestatus></chapsestatus><chapsechangedate></chapsechangedate><chapseclosedate></chapseclosedate><chapserbicbank></chapserbicbank><chapserbicbr></chapserbicbr><chapsesettmem></chapsesettmem><chapseretind></chapseretind><chapseswift></chapseswift><spare5></spare5><ccccstatus></ccccstatus><ccccchangedate></ccccchangedate><ccccclosedate></ccccclosedate><ccccsettbank></ccccsettbank><ccccdasc></ccccdasc><ccccretind></ccccretind><ccccgbni></ccccgbni><fpsstatus></fpsstatus><fpschangedate></fpschangedate><fpsclosedate></fpsclosedate><fpsredirectfrom></fpsredirectfrom><fpsredirecttosc></fpsredirecttosc><fpssettbankct></fpssettbankct><fpsspare1></fpsspare1><fpssettbankbc></fpssettbankbc><fpshandbankct></fpshandbankct><fpsspare2></fpsspare2><fpshandbankbc></fpshandbankbc><fpsaccnumflag></fpsaccnumflag><fpsagencytype></fpsagencytype><fpsspare3></fpsspare3><printbti></printbti><printmainsc></printmainsc><printmajlocname></printmajlocname><printminlocname></printminlocname><printbranchname></printbranchname><printsecentryind></printsecentryind><printsecbrname></printsecbrname><printfbrtit1></printfbrtit1><printfbrtit2></printfbrtit2><printfbrtit3></printfbrtit3><printaddr1></printaddr1><printaddr2></printaddr2><printaddr3></printaddr3><printaddr4></printaddr4><printtown></printtown><printcounty></printcounty><printpcode1></printpcode1><printpcode2></printpcode2><printtelarea></printtelarea><printtelno></printtelno><printtelarea2></printtelarea2><printtelno2></printtelno2></branchdets>";
                }
                else if (service.Equals("bvplus"))
                {
                    // Same field list as branchdets, with transposedsortcode and transposedaccount
                    // added after result, under the root bankvalplus.
                    returnStr = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><bankvalplus><result>" + errorMsg + "</result><transposedsortcode></transposedsortcode><transposedaccount></transposedaccount><sortcode></sortcode><bicbank></bicbank><bicbranch></bicbranch><subbranchsuffix></subbranchsuffix><bankname></bankname><owningbank></owningbank><longbank1></longbank1><longbank2></longbank2><ownbc></ownbc><ccode></ccode><supervisorybody></supervisorybody><deletedate></deletedate><changedate></changedate><printindicator></printindicator><bacsstatus></bacsstatus><bacschangedate></bacschangedate><bacsclosedate></bacsclosedate><bacsredirectfrom></bacsredirectfrom><bacsredtoscode></bacsredtoscode><bacssettbank></bacssettbank><bacssettsec></bacssettsec><bacssettsubsec></bacssettsubsec><bacshandbank></bacshandbank><bacshandst></bacshandst><bacsaccnumflg></bacsaccnumflg><bacsddiflg></bacsddiflg><bacsdrdisallowed></bacsdrdisallowed><bacscrdisallowed></bacscrdisallowed><bacscudisallowed></bacscudisallowed><bacsprdisallowed></bacsprdisallowed><bacsbsdisallowed></bacsbsdisallowed><bacsdvdisallowed></bacsdvdisallowed><bacsaudisallowed></bacsaudisallowed><spare1></spare1><spare2></spare2><spare3></spare3><spare4></spare4><chapsretind></chapsretind><chapssstatus></chapssstatus><chapsschangedate></chapsschangedate><chapssclosedate></chapssclosedate><chapsssettmem></chapsssettmem><chapssrbicbank></chapssrbicbank><chapssrbicbr></chapssrbicbr><chapsestatus></chapsestatus><chapsechangedate></chapsechangedate><chapseclosedate></chapseclosedate><chapserbicbank></chapserbicbank><chapserbicbr></chapserbicbr><chapsesettmem></chapsesettmem><chapseretind></chapseretind><chapseswift></chapseswift><spare5></spare5><ccccstatus></ccccstatus><ccccchangedate></ccccchangedate><ccccclosedate></ccccclosedate><ccccsettbank></ccccsettbank><ccccdasc></ccccdasc><ccccretind></ccccretind><ccccgbni></ccccgbni><fpsstatus></fpsstatus><fpschangedate></fpschangedate><fpsclosedate></fpsclosedate><fpsredirectfrom></fpsredirectfrom><fpsredirecttosc></fpsredirecttosc><fpssettbankct></fpssettbankct><fpsspare1></fpsspare1><fpssettbankbc></fpssettbankbc><fpshandbankct></fpshandbankct><fpsspare2></fpsspare2><fpshandbankbc></fpshandbankbc><fpsaccnumflag></fpsaccnumflag><fpsagencytype></fpsagencytype><fpsspare3></fpsspare3><printbti></printbti><printmainsc></printmainsc><printmajlocname></printmajlocname><printminlocname></printminlocname><printbranchname></printbranchname><printsecentryind></printsecentryind><printsecbrname></printsecbrname><printfbrtit1></printfbrtit1><printfbrtit2></printfbrtit2><printfbrtit3></printfbrtit3><printaddr1></printaddr1><printaddr2></printaddr2><printaddr3></printaddr3><printaddr4></printaddr4><printtown></printtown><printcounty></printcounty><printpcode1></printpcode1><printpcode2></printpcode2><printtelarea></printtelarea><printtelno></printtelno><printtelarea2></printtelarea2><printtelno2></printtelno2></bankvalplus>";
                }
                else if (service.Equals("iban"))
                {
                    // The iban reply carries only the result element.
                    returnStr = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><iban><result>" + errorMsg + "</result></iban>";
                }

                else if (service.Equals("aba"))
                {
                    // aba layout: routing-number fields, all empty.
                    returnStr = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><aba><result>" + errorMsg + "</result><routingnumber></routingnumber><bankname></bankname><bankaddress></bankaddress><city></city><state></state><zipcode></zipcode><telephone></telephone><areacode></areacode><fips></fips><timezone></timezone><dst></dst><latitude></latitude><longitude></longitude><msa></msa><pmsa></pmsa><county></county></aba>";
                }
                else if (service.Equals("swiftbic"))
                {
                    // swiftbic layout with bic, name, address, location and country elements.
                    returnStr = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><swiftbic><result>" + errorMsg + "</result><bic></bic><name1></name1><name2></name2><name3></name3><address1></address1><address2></address2><address3></address3><address4></address4><location></location><country></country></swiftbic>";
                }
                else if (service.Equals("refvalidate"))
                {
                    // refvalidate carries only the result element.
                    returnStr = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><refvalidate><result>" + errorMsg + "</result></refvalidate>";
                }
                else if (service.Equals("deriveibanbic"))
                {
                    // The root element is internationalise rather than the service name.
                    returnStr = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><internationalise><result>" + errorMsg + "</result><iban></iban><bacsbic></bacsbic><chapssbic></chapssbic><chapsebic></chapsebic></internationalise>";
                }
                else if (service.Equals("cardvalidate2"))
                {
                    // validateAll has no code rule for cardvalidate2, so from there this layout is
                    // used only for a PIN or account failure.
                    returnStr = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><cardvalidate2><result>" + errorMsg + "</result><country></country><countrycode></countrycode><type></type><finame></finame></cardvalidate2>";
                }
                else if (service.Equals("swiftbic11"))
                {
                    // The root is branchdets, the same name as the branchdets service, but the
                    // children are the swift fields, not the sort-code fields above.
                    returnStr = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><branchdets><result>" + errorMsg + "</result><bic></bic><branch></branch><name></name><binfo></binfo><city></city><subtype></subtype><vas></vas><extra></extra><address1></address1><address2></address2><address3></address3><address4></address4><location></location><country></country><pob_number></pob_number><pob_location></pob_location><pob_country></pob_country></branchdets>";
                }
                else if (service.Equals("swiftbiclist"))
                {
                    // Same swift fields as swiftbic11, wrapped as a single entry inside a
                    // branchlist root. swiftbyloc failures also use this layout.
                    returnStr = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><branchlist><branchdets><result>" + errorMsg + "</result><bic></bic><branch></branch><name></name><binfo></binfo><city></city><subtype></subtype><vas></vas><extra></extra><address1></address1><address2></address2><address3></address3><address4></address4><location></location><country></country><pob_number></pob_number><pob_location></pob_location><pob_country></pob_country></branchdets></branchlist>";
                }

            }
            else if (format.Equals("json"))
            {
                // The JSON branches mirror the XML ones as flat objects, with every value except
                // result an empty string.
                if (service.Equals("branchdets"))
                {
                    // branchdets as a single object, with the message in result and every other
                    // value empty.
                    returnStr = "{\"result\":\"" + errorMsg + "\",\"sortcode\":\"\",\"bicbank\":\"\",\"bicbranch\":\"\",\"subbranchsuffix\":\"\",\"bankname\":\"\",\"owningbank\":\"\",\"longbank1\":\"\",\"longbank2\":\"\",\"ownbc\":\"\",\"ccode\":\"\",\"supervisorybody\":\"\",\"deletedate\":\"\",\"changedate\":\"\",\"printindicator\":\"\",\"bacsstatus\":\"\",\"bacschangedate\":\"\",\"bacsclosedate\":\"\",\"bacsredirectfrom\":\"\",\"bacsredtoscode\":\"\",\"bacssettbank\":\"\",\"bacssettsec\":\"\",\"bacssettsubsec\":\"\",\"bacshandbank\":\"\",\"bacshandst\":\"\",\"bacsaccnumflag\":\"\",\"bacsddiflg\":\"\",\"bacsdrdisallowed\":\"\",\"bacscrdisallowed\":\"\",\"bacscudisallowed\":\"\",\"bacsprdisallowed\":\"\",\"bacsbsdisallowed\":\"\",\"bacsdvdisallowed\":\"\",\"bacsaudisallowed\":\"\",\"spare1\":\"\",\"spare2\":\"\",\"spare3\":\"\",\"spare4\":\"\",\"chapsretind\":\"\",\"chapssstatus\":\"\",\"chapsschangedate\":\"\",\"chapssclosedate\":\"\",\"chapsssettmem\":\"\",\"chapssrbicbank\":\"\",\"chapssrbicbr\":\"\",\"chapsestatus\":\"\",\"chapsechangedate\":\"\",\"chapseclosedate\":\"\",\"chapserbicbank\":\"\",\"chapserbicbr\":\"\",\"chapsesettmem\":\"\",\"chapseretind\":\"\",\"chapseswift\":\"\",\"spare5\":\"\",\"ccccstatus\":\"\",\"ccccchangedate\":\"\",\"ccccclosedate\":\"\",\"ccccsettbank\":\"\",\"ccccdasc\":\"\",\"ccccretind\":\"\",\"ccccgbni\":\"\",\"fpsstatus\":\"\",\"fpschangedate\":\"\",\"fpsclosedate\":\"\",\"fpsredirectfrom\":\"\",\"fpsredirecttosc\":\"\",\"fpssettbankct\":\"\",\"fpsspare1\":\"\",\"fpssettbankbc\":\"\",\"fpshandbankct\":\"\",\"fpsspare2\":\"\",\"fpshandbankbc\":\"\",\"fpsaccnumflag\":\"\",\"fpsagencytype\":\"\",\"fpsspare3\":\"\",\"printbti\":\"\",\"printmainsc\":\"\",\"printmajlocname\":\"\",\"printminlocname\":\"\",\"printbranchname\":\"\",\"printsecentryind\":\"\",\"printsecbrname\":\"\",\"printfbrtit1\":\"\",\"printfbrtit2\":\"\",\"printfbrtit3\":\"\",\"printaddr1\":\"\",\"printaddr2\":\"\",\"printaddr3\":\"\",\"printaddr4\":\"\",\"printtown\":\"\",\"printcounty\":\"\",\"printpcode1\":\"\",\"printpcode2\":\"\",\"printtelarea\":\"\",\"printtelno\":\"\",\"printtelarea2\":\"\",\"printtelno2\":\"\"}";
                }
                else if (service.Equals("bvplus"))
                {
                    // bvplus object: the transposed fields come first, followed by the branchdets
                    // fields.
                    returnStr = "{\"result\":\"" + errorMsg + "\",\"transposedsortcode\":\"\",\"transposedaccount\":\"\",\"sortcode\":\"\",\"bicbank\":\"\",\"bicbranch\":\"\",\"subbranchsuffix\":\"\",\"bankname\":\"\",\"owningbank\":\"\",\"longbank1\":\"\",\"longbank2\":\"\",\"ownbc\":\"\",\"ccode\":\"\",\"supervisorybody\":\"\",\"deletedate\":\"\",\"changedate\":\"\",\"printindicator\":\"\",\"bacsstatus\":\"\",\"bacschangedate\":\"\",\"bacsclosedate\":\"\",\"bacsredirectfrom\":\"\",\"bacsredtoscode\":\"\",\"bacssettbank\":\"\",\"bacssettsec\":\"\",\"bacssettsubsec\":\"\",\"bacshandbank\":\"\",\"bacshandst\":\"\",\"bacsaccnumflag\":\"\",\"bacsddiflg\":\"\",\"bacsdrdisallowed\":\"\",\"bacscrdisallowed\":\"\",\"bacscudisallowed\":\"\",\"bacsprdisallowed\":\"\",\"bacsbsdisallowed\":\"\",\"bacsdvdisallowed\":\"\",\"bacsaudisallowed\":\"\",\"spare1\":\"\",\"spare2\":\"\",\"spare3\":\"\",\"spare4\":\"\",\"chapsretind\":\"\",\"chapssstatus\":\"\",\"chapsschangedate\":\"\",\"chapssclosedate\":\"\",\"chapsssettmem\":\"\",\"chapssrbicbank\":\"\",\"chapssrbicbr\":\"\",\"chapsestatus\":\"\",\"chapsechangedate\":\"\",\"chapseclosedate\":\"\",\"chapserbicbank\":\"\",\"chapserbicbr\":\"\",\"chapsesettmem\":\"\",\"chapseretind\":\"\",\"chapseswift\":\"\",\"spare5\":\"\",\"ccccstatus\":\"\",\"ccccchangedate\":\"\",\"ccccclosedate\":\"\",\"ccccsettbank\":\"\",\"ccccdasc\":\"\",\"ccccretind\":\"\",\"ccccgbni\":\"\",\"fpsstatus\":\"\",\"fpschangedate\":\"\",\"fpsclosedate\":\"\",\"fpsredirectfrom\":\"\",\"fpsredirecttosc\":\"\",\"fpssettbankct\":\"\",\"fpsspare1\":\"\",\"fpssettbankbc\":\"\",\"fpshandbankct\":\"\",\"fpsspare2\":\"\",\"fpshandbankbc\":\"\",\"fpsaccnumflag\":\"\",\"fpsagencytype\":\"\",\"fpsspare3\":\"\",\"printbti\":\"\",\"printmainsc\":\"\",\"printmajlocname\":\"\",\"printminlocname\":\"\",\"printbranchname\":\"\",\"printsecentryind\":\"\",\"printsecbrname\":\"\",\"printfbrtit1\":\"\",\"printfbrtit2\":\"\",\"printfbrtit3\":\"\",\"printaddr1\":\"\",\"printaddr2\":\"\",\"printaddr3\":\"\",\"printaddr4\":\"\",\"printtown\":\"\",\"printcounty\":\"\",\"printpcode1\":\"\",\"printpcode2\":\"\",\"printtelarea\":\"\",\"printtelno\":\"\",\"printtelarea2\":\"\",\"printtelno2\":\"\"}";
                }
                else if (service.Equals("iban"))
                {
                    // Just the result key, the same shape refvalidate uses below.
                    returnStr = "{\"result\":\"" + errorMsg + "\"}";
                }
                else if (service.Equals("aba"))
                {
                    // aba object: routing-number fields, all empty.
                    returnStr = "{\"result\":\"" + errorMsg + "\",\"routingnumber\":\"\",\"bankname\":\"\",\"bankaddress\":\"\",\"city\":\"\",\"state\":\"\",\"zipcode\":\"\",\"telephone\":\"\",\"areacode\":\"\",\"fips\":\"\",\"timezone\":\"\",\"dst\":\"\",\"latitude\":\"\",\"longitude\":\"\",\"msa\":\"\",\"pmsa\":\"\",\"county\":\"\"}";
                }
                else if (service.Equals("swiftbic"))
                {
                    // swiftbic object with the same fields as its XML form.
                    returnStr = "{\"result\":\"" + errorMsg + "\",\"bic\":\"\",\"name1\":\"\",\"name2\":\"\",\"name3\":\"\",\"address1\":\"\",\"address2\":\"\",\"address3\":\"\",\"address4\":\"\",\"location\":\"\",\"country\":\"\"}";
                }
                else if (service.Equals("refvalidate"))
                {
                    // Identical to the iban object.
                    returnStr = "{\"result\":\"" + errorMsg + "\"}";
                }
                else if (service.Equals("deriveibanbic"))
                {
                    // deriveibanbic object, with empty iban and three empty BIC fields.
                    returnStr = "{\"result\":\"" + errorMsg + "\",\"iban\":\"\",\"bacsbic\":\"\",\"chapssbic\":\"\",\"chapsebic\":\"\"}";
                }
                else if (service.Equals("cardvalidate2"))
                {
                    // cardvalidate2 object: country, type and finame, all empty.
                    returnStr = "{\"result\":\"" + errorMsg + "\",\"country\":\"\",\"countrycode\":\"\",\"type\":\"\",\"finame\":\"\"}";
                }
                else if (service.Equals("swiftbic11"))
                {
                    // swiftbic11 object with the swift branch fields, all empty.
                    returnStr = "{\"result\":\"" + errorMsg + "\",\"bic\":\"\",\"branch\":\"\",\"name\":\"\",\"binfo\":\"\",\"city\":\"\",\"subtype\":\"\",\"vas\":\"\",\"extra\":\"\",\"address1\":\"\",\"address2\":\"\",\"address3\":\"\",\"address4\":\"\",\"location\":\"\",\"country\":\"\",\"pob_number\":\"\",\"pob_location\":\"\",\"pob_country\":\"\"}";
                }
                else if (service.Equals("swiftbiclist"))
                {
                    // Unlike its XML form, the swiftbiclist object has no list wrapper and is
                    // identical to the swiftbic11 object.
                    returnStr = "{\"result\":\"" + errorMsg + "\",\"bic\":\"\",\"branch\":\"\",\"name\":\"\",\"binfo\":\"\",\"city\":\"\",\"subtype\":\"\",\"vas\":\"\",\"extra\":\"\",\"address1\":\"\",\"address2\":\"\",\"address3\":\"\",\"address4\":\"\",\"location\":\"\",\"country\":\"\",\"pob_number\":\"\",\"pob_location\":\"\",\"pob_country\":\"\"}";
                }
            }

            // If the format is json or xml but the service has no branch, the message falls
            // through here unwrapped, just as it does for csv.
            return returnStr;

        }
    }
}
