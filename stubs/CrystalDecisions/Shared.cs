// Stands in for CrystalDecisions.Shared: report parameter fields and values, and export formats.
using System.Collections.ObjectModel;
using System.Linq;

namespace CrystalDecisions.Shared
{
	/// <summary>
	/// Some of the library's export formats, such as EditableRTF, are absent here.
	/// </summary>
	public enum ExportFormatType { NoFormat, CrystalReport, RichText, WordForWindows, Excel, PortableDocFormat, HTML32, HTML40, ExcelRecord, Text, CharacterSeparatedValues, TabSeperatedText }

	public abstract class ParameterValue { }
	public class ParameterDiscreteValue : ParameterValue
	{
		public object Value { get; set; }
		public override string ToString() { return System.Convert.ToString(Value); }
	}
	public class ParameterValues : Collection<ParameterValue>
	{
		public override string ToString() { return string.Join(", ", this.Select(v => v.ToString())); }
	}
	public class ParameterField
	{
		public string Name { get; set; }
		public ParameterValues CurrentValues { get; set; } = new ParameterValues();
	}
}
