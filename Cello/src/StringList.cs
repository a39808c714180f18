/*
 * A CollectionBase list of strings that can optionally reject duplicates; the SMS senders use it
 * as the error list they append reasons to.
 */
namespace Cello {
	using System.Collections;

	/// <summary>
	/// StringList collection class
	/// </summary>
	public class StringList : CollectionBase {
		private bool allowDuplicateItems;

		/// <summary>
		/// Turning this off later leaves existing duplicates in place, because only later Add calls
		/// are checked.
		/// </summary>
		public bool AllowDuplicateItems {
			get {
				return allowDuplicateItems;
			}
			set {
				allowDuplicateItems = value;
			}
		}

		/// <summary>
		/// Indexer
		/// </summary>
		public string this[int index] {
			get {
				return (string)List[index];
			}
			set {
				List[index] = value;
			}
		}

		/// <summary>
		/// Text
		/// </summary>
		public string Text {
			get {
				if(Count < 1) {
					return "";
				}

				// Every item, the last one included, is followed by \r\n; items "a" and "b" give
				// "a\r\nb\r\n".
				string str = "";
				for(int iLoop = 0; iLoop < this.Count; iLoop++) {
					str = str + List[iLoop] + "\r\n";
				}

				return str;
			}
		}

		/// <summary>
		/// Counter
		/// </summary>
		public int Count {
			get {
				return List.Count;
			}
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public StringList()
			: base() {
			allowDuplicateItems = true;
		}

		/// <summary>
		/// Add
		/// </summary>
		public bool Add(string item) {
			// Duplicates are found with List.IndexOf, which uses case-sensitive string equality,
			// and a rejected item returns false. The indexer setter skips this check.
			if(this.allowDuplicateItems == false) {
				if(List.IndexOf(item) == -1) {
					List.Add(item);
					return true;
				} else {
					return false;
				}
			} else {
				List.Add(item);
				return true;
			}
		}

		/// <summary>
		/// Remove
		/// </summary>
		public void Remove(string item) {
			List.Remove(item);
		}

		/// <summary>
		/// FindIndex
		/// </summary>
		public int IndexOf(string item) {
			return List.IndexOf(item);
		}
	}
}
