using System.Security.Cryptography;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace Cello {
	/// <summary>Class representing a non-existent external acocunts database link.</summary>
	internal class NoAccountsDatabaseLinkList : AccountsDatabaseLinkList {

		/// <summary>Creates a AccountsDatabaseLink object.</summary>
		public NoAccountsDatabaseLinkList () : base () {

		}

	}
}
