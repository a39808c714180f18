/*
 * Holds named custom values as a list of key/value pairs with unique keys, and round-trips that
 * list through JSON with Newtonsoft. Add rejects a repeated key with a message dialog. FromString
 * rebuilds a list through Add, so a repeated key in the JSON shows the dialog and keeps only the
 * first entry. Each field builds its UI control lazily from its Key and Value, and that control is
 * left out of the JSON.
 */
using System;
using System.Collections.Generic;

namespace Cello
{
    public class CustomFieldList
    {
        public List<CustomField> _Items = new List<CustomField>();

        public List<CustomField> Items
        {
            get
            {
                // The setter accepts null, so the getter recreates an empty list rather than
                // handing one back.
                if (_Items == null)
                    _Items = new List<CustomField>();
                return _Items;
            }
            set { _Items = value; }
        }

        public CustomFieldList()
        {
            this.Items = new List<CustomField>();
        }

        public void Add(string Name, string Value)
        {
            // Keys are compared with ordinal, case-sensitive string equality, so "Name" and "name"
            // can both be added.
            if (!this.Items.Exists(item => item.Key == Name))
                this.Items.Add(new CustomField() { Key = Name, Value = Value });
            else
                UI.ShowMessageDialog("This field has already been entered");
        }

        public override string ToString()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static CustomFieldList FromString(string JsonString)
        {
            // Null, empty or whitespace input gives an empty list, not null.
            if (string.IsNullOrWhiteSpace(JsonString))
                return new CustomFieldList();
            try
            {
                dynamic JsonObject = Newtonsoft.Json.JsonConvert.DeserializeObject(JsonString);
                CustomFieldList rtn = new CustomFieldList();
                // The JSON must have an Items array whose entries carry Key and Value; anything
                // else throws and is logged.
                foreach (var Item in JsonObject.Items)
                {
                    string Key = Item.Key;
                    string Value = Item.Value;
                    rtn.Add(Key, Value);
                }
                return rtn;
            }
			catch(Exception ex)
			{
				Log.AddException(ex);
			}
            // A parse failure returns null, unlike empty input, so callers must tell these apart.
            return null;
        }
    }

    [System.Serializable]
    public class CustomField
    {
        private CustomFieldItemControl _LinkedControl;

        public string Key { get; set; }
        public string Value { get; set; }


        [Newtonsoft.Json.JsonIgnore]
        public CustomFieldItemControl LinkedControl
        {
            get
            {
                // The control copies Key and Value on first access only; later changes to either
                // are not pushed into an existing control.
                if (_LinkedControl == null)
                    _LinkedControl = new CustomFieldItemControl()
                    {
                        FieldName = Key,
                        Value = Value,
                        Left = 3,
                        Top = 0,
                        Height = 25,
                        Width = 250
                    };
                return _LinkedControl;
            }
            set
            {
                _LinkedControl = value;
            }
        }

        public override string ToString()
        {
            // Reading LinkedControl here creates the control if it does not exist yet.
            return string.Format("{0} {1} {2}", Key, Value, LinkedControl.ToString());
        }
    }
}
