/*
 * Classes that XmlSerializer maps onto a pain.001.001.03 credit transfer document whose root
 * element is Document. Each public field becomes a child element named after that field, and the
 * nested classes give the element nesting. Every object field is created up front, so a caller can
 * set deep values such as PmtInf.DbtrAcct.Id.IBAN without null checks. The one exception is
 * CdtTrfTxInf, which starts null and must be assigned an array.
 */
using System.Xml.Serialization;

namespace Cello.PaymentExport.SEPA
{
	/// <summary>
	/// The parts of an ISO 20022 pain.001.001.03 customer credit transfer document that the SEPA
	/// export fills, with every element created ready to fill.
	/// </summary>
	[XmlRoot("Document")]
	public class SEPAData
	{
		public _CstmrCdtTrfInitn CstmrCdtTrfInitn = new _CstmrCdtTrfInitn();
	}

	public class _CstmrCdtTrfInitn
	{
		public _GrpHdr GrpHdr = new _GrpHdr();
		public _PmtInf PmtInf = new _PmtInf();
	}

	public class _GrpHdr
	{
		public string MsgId;
		public string CreDtTm;
		public int NbOfTxs;
		public decimal CtrlSum;
		public _PartyId InitgPty = new _PartyId();
	}

	public class _PartyId
	{
		public string Nm;
		public _Id Id = new _Id();

		public class _Id
		{
			public _OrgId OrgId = new _OrgId();
		}

		public class _OrgId
		{
			public _Othr Othr = new _Othr();
		}

		public class _Othr
		{
			public string Id;
		}
	}

	public class _PmtInf
	{
		public string PmtInfId;
		public string PmtMtd;
		/// <summary>
		/// Written as the text true or false.
		/// </summary>
		public bool BtchBookg;
		public int NbOfTxs;
		public decimal CtrlSum;
		public _PmtTpInf PmtTpInf = new _PmtTpInf();
		public string ReqdExctnDt;
		public _Party Dbtr = new _Party();
		public _Acct DbtrAcct = new _Acct();
		public _Agt DbtrAgt = new _Agt();
		/// <summary>
		/// Each array item is written as its own CdtTrfTxInf element directly under PmtInf, with no
		/// wrapping element around the array.
		/// </summary>
		[XmlElement("CdtTrfTxInf")]
		public _CdtTrfTxInf[] CdtTrfTxInf;
	}

	public class _PmtTpInf
	{
		public _Cd SvcLvl = new _Cd();
	}

	public class _Cd
	{
		public string Cd;
	}

	public class _Party
	{
		public string Nm;
	}

	public class _Acct
	{
		/// <summary>
		/// The account Id element holds only an IBAN child, so every account is written as Id/IBAN.
		/// </summary>
		public _IBAN Id = new _IBAN();
		public string Ccy;
	}

	public class _IBAN
	{
		public string IBAN;
	}

	public class _Agt
	{
		public _FinInstnId FinInstnId = new _FinInstnId();
	}

	public class _FinInstnId
	{
		public string BIC;
	}

	public class _CdtTrfTxInf
	{
		public _PmtId PmtId = new _PmtId();
		public _Amt Amt = new _Amt();
		public _Agt CdtrAgt = new _Agt();
		public _Party Cdtr = new _Party();
		public _Acct CdtrAcct = new _Acct();
		public _Cd Purp = new _Cd();
		public _RmtInf RmtInf = new _RmtInf();

		public class _PmtId
		{
			public string InstrId;
			public string EndToEndId;
		}

		public class _Amt
		{
			public _InstdAmt InstdAmt = new _InstdAmt();
		}

		public class _InstdAmt
		{
			/// <summary>
			/// The currency is written as an attribute and the amount as element text. For example,
			/// Ccy "EUR" with value 250.00 gives an InstdAmt element with a Ccy attribute and the
			/// text 250.00.
			/// </summary>
			[XmlAttribute]
			public string Ccy;
			[XmlText]
			public decimal value;
		}

		public class _RmtInf
		{
			public string Ustrd;
		}
	}
}
