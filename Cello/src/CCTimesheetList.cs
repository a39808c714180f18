using System;
using System.Reflection;
using System.Data;

namespace Cello
{
	/// <summary>
	/// List of Timesheets.
	/// </summary>
	public class TimesheetList : DataObject
	{
		private Timesheet.StatusViewTypes statusFilter;

		/// <summary>
		/// The status that the timesheets in this list have.
		/// </summary>
		/// <value>The status.</value>
		public Timesheet.StatusViewTypes StatusFilter
		{
			get
			{
				return this.statusFilter;
			}
			set
			{
				this.statusFilter = value;
			}
		}

		/// <summary>
		/// Gets only DS as IKWindow only allows this.
		/// </summary>
		/// <value>The DS as data set.</value>
		public DataSet DSAsDataSet
		{
			get
			{
				return dataSet;
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Cello.TimesheetList"/> class.
		/// </summary>
		/// <param name="filterStatus">Filter status.</param>
		public TimesheetList( Timesheet.StatusViewTypes filterStatus )
		{
			this.statusFilter = filterStatus;
			this.Open();
		}

		/// <summary>
		/// Opens the timesheets with the stated status.
		/// </summary>
		/// <returns><c>true</c>, if a valid list was given, <c>false</c> otherwise.</returns>
		public override bool Open()
		{
			// The stored procedure takes the status as an ordinal, so the enum is turned into a
			// string and then mapped to its number.
			Int32 intStatus = Timesheet.GetStatusOrdinalFromString( this.statusFilter.ToString() );
			this.AddParameter( "Status", intStatus );

			this.Open( "Timesheet_List", "Status" );
			// These columns are added after the rows are loaded and are not filled here, so they
			// stay empty until the caller sets them.
			this.AddColumn( "ContractorName", typeof( string ) );
			this.AddColumn( "TimesheetStatus", typeof( string ) );
			this.AddColumn( "TimesheetTaxYear", typeof( string ) );

			return true;
		}

		/// <summary>
		/// Refreshs the times sheet list.
		/// </summary>
		/// <returns><c>true</c>, if times sheet list was refreshed, <c>false</c> otherwise.</returns>
		public override bool Refresh()
		{
			// Old parameters are cleared before Status is added again, so a StatusFilter changed
			// after construction takes effect and Status is not added twice.
			this.Parameters.Clear();

			Int32 intStatus = Timesheet.GetStatusOrdinalFromString( this.statusFilter.ToString() );
			this.AddParameter( "Status", intStatus );

			return base.Refresh();
		}

		/// <summary>
		/// Removes the timesheet specified by the ID.
		/// </summary>
		/// <returns><c>true</c>, if the timesheet is removed, <c>false</c> otherwise.</returns>
		/// <param name="ID">ID.</param>
		/// <param name="errorList">Returns a reason why it couldn't be removed.</param>
		public static bool Remove( Int32 ID, ref StringList errorList )
		{
			// The Timesheet is disposed once Remove returns, whether or not it succeeds.
			using( Timesheet timesheet = new Timesheet( ID ) )
			{
				return timesheet.Remove( ref errorList );
			}
		}

		/// <summary>
		/// Gets the count of timesheets for a particular tax year for a particular contract.
		/// </summary>
		/// <returns>The count of timesheets for tax year.</returns>
		/// <param name="contractorID">Contractor ID.</param>
		/// <param name="contractID">Contract I.</param>
		/// <param name="taxYear">Tax year.</param>
		public static Int32 GetCountOfTimesheetsForTaxYear( Int32 contractorID, Int32 contractID, Int32 taxYear )
		{
			// -1 is taken to mean no ID was given, so the exception reports it as a null argument.
			// Any other value, including 0, is let through.
			if( contractorID == -1 )
			{
				throw Log.ArgumentNullException( null, MethodInfo.GetCurrentMethod(), "contractorID" );
			}

			if( contractID == -1 )
			{
				throw Log.ArgumentNullException( null, MethodInfo.GetCurrentMethod(), "contractID" );
			}

			// contractorID is checked but not passed on; only the contract and tax year are sent
			// to the procedure.
			using( DataObject temp = new DataObject() )
			{
				temp.AddParameter( "@ContractID", contractID );
				temp.AddParameter( "@TaxYear", taxYear );
				temp.AddParameter( "@Result", -1, ParameterDirection.Output );

				Int32 result = -1;

				// The count comes back through the @Result output parameter. -1 is returned when
				// the call fails, so callers must tell -1 apart from a real count of zero.
				if( temp.Open( "Timesheet_GetCountForContractTaxYear", ref result ) == true )
				{
					return result;
				}
				else
				{
					return -1;
				}
			}
		}
	}

	/// <summary>
	/// List of TimesheetItems belonging to a specific Timesheet.
	/// </summary>
	internal class TimesheetItemList : DataObject
	{
		/// <summary>
		/// ID of the parent Timesheet.
		/// </summary>
		private Int32 IDOfParentTimesheet;

		/// <summary>
		/// Gets the ID of the parent timesheet.
		/// </summary>
		/// <value>The ID.</value>
		public Int32 ID
		{
			get
			{
				return this.IDOfParentTimesheet;
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Cello.TimesheetItemList"/> class.
		/// </summary>
		/// <param name="parentTimesheetID">The ID of the parent timesheet.</param>
		public TimesheetItemList( Int32 parentTimesheetID )
		{
			this.IDOfParentTimesheet = parentTimesheetID;
			this.Open();
		}

		/// <summary>
		/// Opens the timesheet item list.
		/// </summary>
		/// <returns><c>true</c>, if a valid list was given, <c>false</c> otherwise.</returns>
		public override bool Open()
		{
			this.AddParameter( "TimesheetID", this.IDOfParentTimesheet );

			if( this.Open( "TimesheetItem_List", "Name" ) )
			{
				this.AddColumn( "DisplayCost", typeof( Decimal ) );

				for( Int32 i = 0, iCount = this.Count; i < iCount; i++ )
				{
					// Items with an empty name are shown as "Expenses". The name is changed only
					// in the loaded rows, and the same step is repeated in Refresh.
					if( this.GetFieldAsString( i, "Name" ) == String.Empty )
					{
						this.SetFieldValue( i, "Name", "Expenses" );
					}

					// DisplayCost is Cost less VAT rounded to two places, e.g. Cost 120.00 and VAT
					// 19.996 give 120.00 - 20.00 = 100.00. Only VAT is rounded, so Cost keeps its
					// own precision.
					this.SetFieldValue( i, "DisplayCost", this.GetFieldAsDecimal( i, "Cost" ) - Helper.Round( this.GetFieldAsDecimal( i, "VAT" ), 2 ) );
				}

				return true;
			}

			return false;
		}

		/// <summary>
		/// Refreshs the timesheet item list.
		/// </summary>
		/// <returns><c>true</c>, if times sheet list was refreshed, <c>false</c> otherwise.</returns>
		public override bool Refresh()
		{
			if( base.Refresh() == true )
			{
				for( Int32 i = 0, iCount = this.Count; i < iCount; i++ )
				{
					if( this.GetFieldAsString( i, "Name" ) == String.Empty )
					{
						this.SetFieldValue( i, "Name", "Expenses" );
					}

					// This must match the rule in Open so a refreshed list shows the same net
					// figures as a freshly opened one. The DisplayCost column was added by Open
					// and is filled again here after the reload.
					this.SetFieldValue( i, "DisplayCost", this.GetFieldAsDecimal( i, "Cost" ) - Helper.Round( this.GetFieldAsDecimal( i, "VAT" ), 2 ) );
				}

				return true;
			}

			return false;
		}

		/// <summary>
		/// Remove the specified TimesheetItem.
		/// </summary>
		/// <param name="ID">ID of the TimesheetItem.</param>
		/// <param name="errorList">Any reasons why the TimesheetItem couldn't be removed is returned here.</param>
		public bool Remove( Int32 ID, ref StringList errorList )
		{
			using( TimesheetItem ci = new TimesheetItem( ID ) )
			{
				return ci.Remove( ref errorList );
			}
		}

		/// <summary>
		/// Gets the total cost of all the timesheet items belonging to a Timesheet.
		/// </summary>
		public bool GetTimesheetTotals( ref decimal cost, ref decimal costInBase, ref Decimal totalUnits, ref Decimal adminFee, ref Boolean adminFeeIsFixed, ref Int32 nonAdminFeeCount )
		{
			DataObject tempDO = new DataObject();

			try
			{
				tempDO.AddParameter( "@TimesheetID", this.IDOfParentTimesheet );

				if( tempDO.Open( "TimesheetItem_GetTotalCost" ) == true )
				{
					cost = tempDO.GetFieldAsDecimal( "Cost" );
					costInBase = tempDO.GetFieldAsDecimal( "CostInBase" );
					totalUnits = tempDO.GetFieldAsDecimal( "NoOfUnits" );
					adminFee = tempDO.GetFieldAsDecimal( "AdminFee" );
					// All six totals are read from the first row of the result. Values are
					// assigned only on success, so on false the ref arguments keep their incoming
					// values.
					adminFeeIsFixed = tempDO.GetFieldAsBool("AdminFeeIsFixed");
					nonAdminFeeCount = tempDO.GetFieldAsInt( "NonAdminFeeCount" );

					return true;
				}
				else
				{
					return false;
				}
			}
			finally
			{
				if( tempDO != null )
				{
					tempDO.Dispose();
				}
			}
		}

		/// <summary>
		/// Gets the admin fee percent for this timesheet. The admin fee percent will returned as zero if there are no admin fee items in this timesheet.
		/// </summary>
		public bool GetTimesheetAdminFeePercent( ref Decimal adminFeePercent )
		{
			DataObject tempDO = new DataObject();

			try
			{
				tempDO.AddParameter( "@TimesheetID", this.IDOfParentTimesheet );
				
				if( tempDO.Open( "TimesheetItem_GetAdminFee" ) == true )
				{
					// The procedure can succeed with no rows when the timesheet has no admin fee
					// items. False is returned then and adminFeePercent is left as the caller
					// passed it.
					if( tempDO.Count == 0 )
					{
						return false;
					}

					adminFeePercent = tempDO.GetFieldAsDecimal( "AdminFeePercent" );
						
					return true;
				}
				else
				{
					return false;
				}
			}
			finally
			{
				if( tempDO != null )
				{
					tempDO.Dispose();
				}
			}
		}

		/// <summary>
		/// Checks whether an item for the given contract pay rate is already in the list.
		/// </summary>
		/// <returns><c>true</c>, if an item for the pay rate already exists, <c>false</c> otherwise.</returns>
		/// <param name="contractPayRateID">Contract pay rate I.</param>
		public bool DoesExpenseItemAlreadyExist( Int32 contractPayRateID )
		{
			// This is a linear scan of the loaded rows, so it sees only items that were present at
			// the last Open or Refresh.
			for( Int32 i = 0, iCount = this.Count; i < iCount; i++ )
			{
				if( this.GetFieldAsInt( i, "ContractPayRateID" ) == contractPayRateID )
				{
					return true;
				}
			}

			return false;
		}
	}
}
