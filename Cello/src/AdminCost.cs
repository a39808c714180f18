/*
 * Loads, validates, saves and deletes a single admin cost row through stored procedures, using the
 * field access and query execution it inherits from DataObject. When the constructor gets a blank
 * ID, it first inserts a new row for the given agency via New. Open then reads that row back, so
 * the fields are populated before any Save. Save runs Validate first and writes only when
 * validation passes. Remove refuses rows whose Save flag is set, and RemoveIfNew deletes only a
 * row that this instance inserted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Cello
{
	public class AdminCost : DataObject
	{
		public int ID { get; }
		public int AgencyID { get; }
		public AdminCost( int ID, int ParentAgencyID )
		{
			NewlyCreated = ID.IsValueBlank();
			// AgencyID is assigned before New is called because New passes it to AdminCost_Add;
			// reordering would insert a row with AgencyID 0.
			AgencyID = ParentAgencyID;
			this.ID = NewlyCreated ? New() : ID;
			Open();
		}

		public override bool Open()
		{
			// After the constructor, ID is either the caller's value or the one returned by
			// AdminCost_Add, so this guard only trips if that insert returned a blank ID.
			if( ID.IsValueBlank() ) throw Log.InvalidOperationException( GetType(), MethodInfo.GetCurrentMethod(), "IDOfAdminCost", nameOfQuery );
			AddParameter( "@ID", ID );
			return Open( "AdminCost_GetByID" );
		}

		public override bool Validate( ref StringList errorList )
		{
			errorList.Clear();

			// Checks stop at the first failure, so errorList holds at most one message; for
			// example, an AgencyID of 0 returns false without Description being checked.
			if( GetFieldAsInt("AgencyID") < 1 )
			{
				errorList.Add( $"AgencyID: Field cannot be blank." );
				return false;
			}

			if( string.IsNullOrWhiteSpace( GetFieldAsString("Description") ) )
			{
				errorList.Add( $"Description: Field cannot be blank." );
				return false;
			}

			isValidated = errorList.Count == 0;
			return errorList.Count == 0;
		}


		public override bool Save( ref StringList errorList )
		{
			if( !Validate( ref errorList ) ) return false;

			return ExecuteSP( "AdminCost_UpdateByID", new Dictionary<string, object>
			{
				{ "ID", ID },
				{ "AgencyID", GetFieldAsInt( "AgencyID" ) },
				{ "AgencyInvoiceID", GetFieldAsInt( "AgencyInvoiceID" ) },
				{ "BatchCodeID", GetFieldAsInt( "BatchCodeID" ) },
				{ "Description", GetField( "Description" ) },
				{ "Notes", GetField( "Notes" ) },
				{ "Value", GetFieldAsDecimal( "Value" ) },
				{ "Units", GetFieldAsDecimal( "Units" ) },
				{ "Save", GetFieldAsBool( "Save" ) }
			} );
		}

		public override int New() => AddAndGetID( "AdminCost_Add", new Dictionary<string, object>
		{
			{ "@AgencyID", AgencyID }
		} );
		public bool RemoveIfNew() => NewlyCreated == false ? false : this.Remove();
		public override bool Remove()
		{
			// Rows flagged Save are kept: Remove returns false for them without touching the
			// database.
			if( FirstItem.Save == true ) return false;

			// AuditDelete is called before the stored procedure, so it runs whether or not the
			// delete then succeeds.
			AuditDelete( GetType().Name.ToString(), "AdminCost_RemoveByID", ID );
			// Return the result from the database. If we get invalid dependencies we want to retrun that fact.
			return ExecuteSP( "AdminCost_RemoveByID", "ID", ID );
		}
		/// <summary>
		/// Loads the row by ID before deleting, so the Save check in the instance Remove applies; a
		/// blank ID makes the constructor insert a new row first.
		/// </summary>
		public static bool Remove(int ID, int ParentAgencyID)
		{
			using( AdminCost obj = new AdminCost( ID, ParentAgencyID ) )
				return obj.Remove();
		}
	}
}
