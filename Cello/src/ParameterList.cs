/*
 * A typed list of SqlParameter objects built on CollectionBase. The Add overloads either store a
 * ready parameter or build one from a name and value, with the two-argument form always setting
 * the direction to Input. The indexer casts stored items back to SqlParameter. Duplicates are not
 * checked, so adding the same name twice keeps both entries.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace Cello
{
    public class ParameterList : System.Collections.CollectionBase
    {
        //---------------------------------------------------------------
        #region Public Methods
        //---------------------------------------------------------------
        public void Add(SqlParameter parameter)
        {
            List.Add(parameter);
        }

        public void Add(string name, object value, ParameterDirection direction)
        {
            // The value is typed as object, so this uses the name-and-value SqlParameter
            // constructor.
            SqlParameter sParameter = new SqlParameter(name, value);
            sParameter.Direction = direction;
            List.Add(sParameter);
        }

        public void Add(string name, object value)
        {
            SqlParameter sParameter = new SqlParameter(name, value);
            // Input is set explicitly, so callers that do not care about direction get an input
            // parameter.
            sParameter.Direction = ParameterDirection.Input;
            List.Add(sParameter);
        }

        public void Remove(SqlParameter parameter)
        {
            List.Remove(parameter);
        }

        public int IndexOf(SqlParameter parameter)
        {
            // Returns -1 when the parameter is not in the list, which is the standard IList
            // result.
            return List.IndexOf(parameter);
        }
        #endregion
        //---------------------------------------------------------------
        #region Public Properties
        //---------------------------------------------------------------
        public SqlParameter this[int index]
        {
            // An index outside 0 to Count-1 throws, as for any IList.
            get { return (SqlParameter)List[index]; }
            set { List[index] = value; }
        }
        #endregion
    }
}
