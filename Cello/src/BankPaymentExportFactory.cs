#region Imports

using System;

#endregion

namespace Cello
{
    /// <summary>Creates a payment export class based on the workspace setting</summary>
    /// <remarks>This factory class will return the setting defined in the workspace using the Setting class or will return the export setting
    /// based on the type requested</remarks>
    public static class BankPaymentExportFactory
    {
        /// <summary>Returns an export class based on the workspace setting</summary>
        /// <remarks>The setting within the worksapce will be used to create an appropriate export class</remarks>
        /// <param name="typeOfExport">Whether the export will be using BACS or CHAPS</param>
        public static BankPaymentExport GetClass(BankPaymentExport.ExportTypes typeOfExport)
        {
            // Uses the workspace-wide format setting, so two calls can return different classes if
            // the setting changes between them.
            return GetClass(typeOfExport, Setting.Global.FormatTypeAsEnum);
        }

        /// <summary>Returns an export class based on the specified setting</summary>
        /// <remarks>The setting passed in will be used to create an appropriate export class</remarks>
        /// <param name="typeOfExport">Whether the export will be using BACS or CHAPS</param>
        /// <param name="FormatType">The setting to be used when determining which export class to </param>
        public static BankPaymentExport GetClass(BankPaymentExport.ExportTypes typeOfExport, BankFileFormat.FileFormatType FormatType)
        {
            // Only Barclays, Barclays Business Master and JalraRia can throw here; an unmatched format
            // type falls through to the EQ export rather than failing.
            if (FormatType == BankFileFormat.FileFormatType.Barclays)
            {
                if (typeOfExport == BankPaymentExport.ExportTypes.BACS)
                    return new BACCBankPaymentExport();
                // Barclays with LineSpecified returns the JalraRia combined export, not a Barclays
                // class; CHAPS for Barclays throws.
                if (typeOfExport == BankPaymentExport.ExportTypes.LineSpecified)
                    return new JalraRiaCombinedBankPaymentExport();
                else
                    throw new Exception("No chaps implemented for Barclays");
            }
            else if (FormatType == BankFileFormat.FileFormatType.BarclaysBusinessMaster)
            {
                // Business Master only supports BACS; CHAPS or LineSpecified throws.
                if (typeOfExport == BankPaymentExport.ExportTypes.BACS)
                    return new BarclaysBusinessMasterBankPaymentExport();
                else
                    throw new Exception("No chaps implemented for Barclays Business Master");
            }
            else if (FormatType == BankFileFormat.FileFormatType.CSV)
                return new CSVBankPaymentExport();
            else if (FormatType == BankFileFormat.FileFormatType.HSBC)
            {
                // HSBC returns MT103 only for CHAPS; BACS and LineSpecified both get the HSBC BACS
                // export.
                if (typeOfExport == BankPaymentExport.ExportTypes.CHAPS)
                    return new HSBCMT103BankPaymentExport();
                else
                    return new HSBCBACSBankPaymentExport();
            }
            else if (FormatType == BankFileFormat.FileFormatType.JalraRia)
            {
                // For JalraRia, LineSpecified and CHAPS both give the MT103 export and only BACS gives
                // the BACS export.
                if (typeOfExport == BankPaymentExport.ExportTypes.LineSpecified)
                    return new ICeBMT103BankPaymentExport();
                else if (typeOfExport == BankPaymentExport.ExportTypes.BACS)
                    return new ICeBBACSBankPaymentExport();
                else
                    return new ICeBMT103BankPaymentExport();
            }
            else if (FormatType == BankFileFormat.FileFormatType.BarclaysMT103)
                return new BarclaysMT103BankPaymentExport();
            else if (FormatType == BankFileFormat.FileFormatType.SEPA)
                return new SEPAPaymentExport();
            else if (FormatType == BankFileFormat.FileFormatType.Ebury)
                return new EburyPaymentExport();
            else if (FormatType == BankFileFormat.FileFormatType.Centtrip)
                return new CenttripPaymentExport();
            else
                return new EQBankPaymentExport();
        }
    }
}
