/*
 * Loads the bank list through the Bank_List query when constructed; Remove opens one Bank by ID
 * and uses that bank's own removal check.
 */
using System.Collections.Generic;

namespace Cello{
	public class BankList : DataObject{
		//Constructors
		public BankList(){
			Open();
		}
		//Methods
		public override bool Open(){
			return Open("Bank_List", "Name");
		}
		
		public override bool Refresh(){
			return base.Refresh();
		}
		
		public bool Remove(int ID, ref StringList errorList){
			using(Bank oBank = new Bank(ID)){
				return oBank.Remove(ref errorList);
			}
		}		
	}
}
