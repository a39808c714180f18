/*
 * Defines an in-memory DataSet of six tables: batch items, contracts, contract pay rates,
 * contractors, timesheets and timesheet items. Each table class passes its table name, followed by
 * pairs of column names and types, to its TypedTable base. Each row class exposes typed properties
 * that read and write through the row indexer. A getter unboxes the stored value, so reading a
 * column that holds DBNull throws InvalidCastException. Only EndDate and TimesheetRefSeed have
 * helpers to test for or set DBNull. New rows are made with the table's New…Row method and then
 * added with Add…Row. The ID columns (ContractorID, ContractID, TimesheetID and others) tie rows
 * across tables by value alone, and this class enforces none of them.
 */
using System;
using System.Data;

namespace Cello.Schemas
{
	/// <summary>
	/// Typed data set of the contractor tables that the batch import works on.
	/// </summary>
	public class Contractor : DataSet
	{
		/// <summary>
		/// Each table takes its name from its own base call, for example "BatchItem", which is the
		/// name used to look it up in Tables.
		/// </summary>
		public Contractor()
		{
			DataSetName = "Contractor";
			Tables.Add(new BatchItemDataTable());
			Tables.Add(new ContractDataTable());
			Tables.Add(new ContractPayRateDataTable());
			Tables.Add(new ContractorDataTable());
			Tables.Add(new TimesheetDataTable());
			Tables.Add(new TimesheetItemDataTable());
		}

		public class BatchItemDataTable : TypedTable<BatchItemRow>
		{
			/// <summary>
			/// After the table name come alternating names and types: eight pairs here, giving
			/// eight columns.
			/// </summary>
			public BatchItemDataTable() : base("BatchItem", "ID", typeof(int), "BatchID", typeof(int), "ContractorID", typeof(int), "ContractID", typeof(int), "ContractPayRateID", typeof(int), "Date", typeof(DateTime), "Units", typeof(decimal), "Cost", typeof(decimal)) { }
			/// <summary>
			/// The cast relies on NewRow building a BatchItemRow for this table.
			/// </summary>
			public BatchItemRow NewBatchItemRow() { return (BatchItemRow)NewRow(); }
			/// <summary>
			/// The row should come from this table's NewBatchItemRow, because DataRowCollection.Add
			/// throws when a row belongs to another table.
			/// </summary>
			public void AddBatchItemRow(BatchItemRow row) { Rows.Add(row); }
		}

		public class BatchItemRow : DataRow
		{
			/// <summary>
			/// Takes the builder that DataTable passes when it creates a row, so rows come from the
			/// table rather than from direct construction.
			/// </summary>
			public BatchItemRow(DataRowBuilder builder) : base(builder) { }
			/// <summary>
			/// The getter unboxes the stored object and the setter stores the value in the column,
			/// where DataColumn applies its type.
			/// </summary>
			public int ID { get { return (int)this["ID"]; } set { this["ID"] = value; } }
			public int BatchID { get { return (int)this["BatchID"]; } set { this["BatchID"] = value; } }
			public int ContractorID { get { return (int)this["ContractorID"]; } set { this["ContractorID"] = value; } }
			public int ContractID { get { return (int)this["ContractID"]; } set { this["ContractID"] = value; } }
			public int ContractPayRateID { get { return (int)this["ContractPayRateID"]; } set { this["ContractPayRateID"] = value; } }
			public DateTime Date { get { return (DateTime)this["Date"]; } set { this["Date"] = value; } }
			/// <summary>
			/// Units and Cost are decimal, so values such as 7.5 units stay exact.
			/// </summary>
			public decimal Units { get { return (decimal)this["Units"]; } set { this["Units"] = value; } }
			public decimal Cost { get { return (decimal)this["Cost"]; } set { this["Cost"] = value; } }
		}

		public class ContractDataTable : TypedTable<ContractRow>
		{
			/// <summary>
			/// Four columns, with Reference as the only text column.
			/// </summary>
			public ContractDataTable() : base("Contract", "ID", typeof(int), "ContractorID", typeof(int), "AgencyID", typeof(int), "Reference", typeof(string)) { }
			public ContractRow NewContractRow() { return (ContractRow)NewRow(); }
			public void AddContractRow(ContractRow row) { Rows.Add(row); }
		}

		public class ContractRow : DataRow
		{
			public ContractRow(DataRowBuilder builder) : base(builder) { }
			public int ID { get { return (int)this["ID"]; } set { this["ID"] = value; } }
			public int ContractorID { get { return (int)this["ContractorID"]; } set { this["ContractorID"] = value; } }
			public int AgencyID { get { return (int)this["AgencyID"]; } set { this["AgencyID"] = value; } }
			/// <summary>
			/// A DBNull Reference cannot be cast to string, so this getter throws on a null value
			/// as well.
			/// </summary>
			public string Reference { get { return (string)this["Reference"]; } set { this["Reference"] = value; } }
		}

		public class ContractPayRateDataTable : TypedTable<ContractPayRateRow>
		{
			/// <summary>
			/// Thirteen columns; besides holding ContractID, each pay rate repeats ContractorID.
			/// </summary>
			public ContractPayRateDataTable() : base("ContractPayRate", "ID", typeof(int), "ContractID", typeof(int), "ContractorID", typeof(int), "PayRateID", typeof(int), "Name", typeof(string), "Amount", typeof(decimal), "StartDate", typeof(DateTime), "EndDate", typeof(DateTime), "IsActive", typeof(bool), "IsDeduction", typeof(bool), "IsExpense", typeof(bool), "IsExpenseBillable", typeof(bool), "IsVATable", typeof(bool)) { }
			public ContractPayRateRow NewContractPayRateRow() { return (ContractPayRateRow)NewRow(); }
			public void AddContractPayRateRow(ContractPayRateRow row) { Rows.Add(row); }
		}

		public class ContractPayRateRow : DataRow
		{
			public ContractPayRateRow(DataRowBuilder builder) : base(builder) { }
			public int ID { get { return (int)this["ID"]; } set { this["ID"] = value; } }
			public int ContractID { get { return (int)this["ContractID"]; } set { this["ContractID"] = value; } }
			public int ContractorID { get { return (int)this["ContractorID"]; } set { this["ContractorID"] = value; } }
			public int PayRateID { get { return (int)this["PayRateID"]; } set { this["PayRateID"] = value; } }
			public string Name { get { return (string)this["Name"]; } set { this["Name"] = value; } }
			public decimal Amount { get { return (decimal)this["Amount"]; } set { this["Amount"] = value; } }
			public DateTime StartDate { get { return (DateTime)this["StartDate"]; } set { this["StartDate"] = value; } }
			public DateTime EndDate { get { return (DateTime)this["EndDate"]; } set { this["EndDate"] = value; } }
			/// <summary>
			/// When this returns true, reading EndDate throws, so callers test it first.
			/// </summary>
			public bool IsEndDateNull() { return IsNull("EndDate"); }
			/// <summary>
			/// Writes DBNull, because the DateTime property cannot hold null.
			/// </summary>
			public void SetEndDateNull() { this["EndDate"] = DBNull.Value; }
			/// <summary>
			/// The five flags are bool columns that follow the same cast rule, so a null flag
			/// throws on read.
			/// </summary>
			public bool IsActive { get { return (bool)this["IsActive"]; } set { this["IsActive"] = value; } }
			public bool IsDeduction { get { return (bool)this["IsDeduction"]; } set { this["IsDeduction"] = value; } }
			public bool IsExpense { get { return (bool)this["IsExpense"]; } set { this["IsExpense"] = value; } }
			public bool IsExpenseBillable { get { return (bool)this["IsExpenseBillable"]; } set { this["IsExpenseBillable"] = value; } }
			public bool IsVATable { get { return (bool)this["IsVATable"]; } set { this["IsVATable"] = value; } }
		}

		public class ContractorDataTable : TypedTable<ContractorRow>
		{
			/// <summary>
			/// Three columns, and TimesheetRefSeed is the only one with null helpers.
			/// </summary>
			public ContractorDataTable() : base("Contractor", "ID", typeof(int), "Reference", typeof(string), "TimesheetRefSeed", typeof(int)) { }
			public ContractorRow NewContractorRow() { return (ContractorRow)NewRow(); }
			public void AddContractorRow(ContractorRow row) { Rows.Add(row); }
		}

		public class ContractorRow : DataRow
		{
			public ContractorRow(DataRowBuilder builder) : base(builder) { }
			public int ID { get { return (int)this["ID"]; } set { this["ID"] = value; } }
			public string Reference { get { return (string)this["Reference"]; } set { this["Reference"] = value; } }
			public int TimesheetRefSeed { get { return (int)this["TimesheetRefSeed"]; } set { this["TimesheetRefSeed"] = value; } }
			/// <summary>
			/// Test this before reading TimesheetRefSeed, whose int getter throws on DBNull.
			/// </summary>
			public bool IsTimesheetRefSeedNull() { return IsNull("TimesheetRefSeed"); }
			public void SetTimesheetRefSeedNull() { this["TimesheetRefSeed"] = DBNull.Value; }
		}

		public class TimesheetDataTable : TypedTable<TimesheetRow>
		{
			/// <summary>
			/// Eight columns; BatchID ties a timesheet to the BatchID of BatchItem rows.
			/// </summary>
			public TimesheetDataTable() : base("Timesheet", "ID", typeof(int), "Reference", typeof(string), "ContractorID", typeof(int), "ContractID", typeof(int), "TaxYear", typeof(int), "PayDate", typeof(DateTime), "Status", typeof(int), "BatchID", typeof(int)) { }
			public TimesheetRow NewTimesheetRow() { return (TimesheetRow)NewRow(); }
			public void AddTimesheetRow(TimesheetRow row) { Rows.Add(row); }
		}

		public class TimesheetRow : DataRow
		{
			public TimesheetRow(DataRowBuilder builder) : base(builder) { }
			public int ID { get { return (int)this["ID"]; } set { this["ID"] = value; } }
			public string Reference { get { return (string)this["Reference"]; } set { this["Reference"] = value; } }
			public int ContractorID { get { return (int)this["ContractorID"]; } set { this["ContractorID"] = value; } }
			public int ContractID { get { return (int)this["ContractID"]; } set { this["ContractID"] = value; } }
			public int TaxYear { get { return (int)this["TaxYear"]; } set { this["TaxYear"] = value; } }
			public DateTime PayDate { get { return (DateTime)this["PayDate"]; } set { this["PayDate"] = value; } }
			/// <summary>
			/// Status is kept as a raw int; nothing in this class names its values.
			/// </summary>
			public int Status { get { return (int)this["Status"]; } set { this["Status"] = value; } }
			public int BatchID { get { return (int)this["BatchID"]; } set { this["BatchID"] = value; } }
		}

		public class TimesheetItemDataTable : TypedTable<TimesheetItemRow>
		{
			/// <summary>
			/// Five columns; TimesheetID and ContractPayRateID tie each item to a timesheet and a
			/// pay rate.
			/// </summary>
			public TimesheetItemDataTable() : base("TimesheetItem", "ID", typeof(int), "TimesheetID", typeof(int), "ContractPayRateID", typeof(int), "Cost", typeof(decimal), "Units", typeof(decimal)) { }
			public TimesheetItemRow NewTimesheetItemRow() { return (TimesheetItemRow)NewRow(); }
			public void AddTimesheetItemRow(TimesheetItemRow row) { Rows.Add(row); }
		}

		public class TimesheetItemRow : DataRow
		{
			public TimesheetItemRow(DataRowBuilder builder) : base(builder) { }
			public int ID { get { return (int)this["ID"]; } set { this["ID"] = value; } }
			public int TimesheetID { get { return (int)this["TimesheetID"]; } set { this["TimesheetID"] = value; } }
			public int ContractPayRateID { get { return (int)this["ContractPayRateID"]; } set { this["ContractPayRateID"] = value; } }
			public decimal Cost { get { return (decimal)this["Cost"]; } set { this["Cost"] = value; } }
			public decimal Units { get { return (decimal)this["Units"]; } set { this["Units"] = value; } }
		}
	}
}
