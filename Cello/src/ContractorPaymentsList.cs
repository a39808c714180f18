using System;
using System.Collections.Generic;

namespace Cello
{
	/// <summary>
	/// Lists contractor payments whose status matches StatusFilter, keyed by ID.
	/// </summary>
	public class ContractorPaymentsList : DataObject
	{
		private ContractorPayment.StatusViewTypes statusFilter;
		public ContractorPayment.StatusViewTypes StatusFilter
		{
			get{ return statusFilter; }
			set{ statusFilter = value; }
		}


		//**********************************************************

		//! CONSTRUCTOR

		public ContractorPaymentsList(ContractorPayment.StatusViewTypes filterStatus)
		{
			// The filter must be set before Open, because Open turns it into the status parameter.
			statusFilter = filterStatus;
			Open();
		}

		//! DESTRUCTOR

		~ContractorPaymentsList()
		{
			Dispose(false);
		}

		//! DISPOSE

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		//! DISPOSE
		/*!
		\param isDisposing Has the method being called from the Dispose() method or the destructor?
		*/

		protected override void Dispose(bool isDisposing)
		{
			//! <LI CLASS="Code">Has the object been disposed already? If it has, simply return.</LI>

			if(disposed)
				return;

			//! <LI CLASS="Code">Call dispose method in base classes.</LI>

			base.Dispose(isDisposing);
			// Set only after the base dispose has run, so a second call returns at once.
			disposed = true;
		}

		//! OPEN
		/*!
		Opens the list of contractor payments from the database, filtered by status.
		*/

		public override bool Open()
		{
			// The enum name is mapped to the database status ordinal through its string form, so
			// enum names must match the names that GetStatusOrdinalFromString knows.
			int statusOrdinal = ContractorPayment.GetStatusOrdinalFromString(statusFilter.ToString());
			AddParameter("Status", statusOrdinal);
			// Opens the list keyed by the "ID" column.
			Open("ContractorPayment_List", "ID");
			return true;
		}

		//! REFRESH
		/*!
		Reload the data object from the database, including the parameters.
		*/

		public override bool Refresh()
		{
			//! <LI CLASS="Code">Clear Parameterers</LI>

			Parameters.Clear();

			//! <LI CLASS="Code">Parameters.</LI>

			int statusOrdinal = ContractorPayment.GetStatusOrdinalFromString(statusFilter.ToString());
			// Parameters are cleared first, so a changed StatusFilter replaces the old status
			// value instead of adding a second one.
			AddParameter("@Status", statusOrdinal);

			//! <LI CLASS="Code">Refresh object.</LI>

			return base.Refresh();
		}

		//! REMOVE()
		/*!
		\param ID The unique ID of the object to remove
		\returns True if removed correctly, otherwise false
		*/

		public bool Remove(int ID, ref StringList errorList)
		{
			// Held outside the try so that finally can dispose it even when the constructor or
			// Remove throws.
			ContractorPayment contractorPayment = null;

			// Remove's errors reach the caller through errorList, and the payment is disposed on
			// every path.
			try
			{
				//! - Create a ContractorPayment for this ID

				contractorPayment = new ContractorPayment(ID);

				//! - Try to remove the ContractorPayment

				return contractorPayment.Remove(ref errorList);
			}
			finally
			{
				//! &mdash; Dispose contractor payment
				
				if(contractorPayment != null)
					contractorPayment.Dispose();
			}
		}
	}
}
