/*
 * Pairs any data object with a display string. ToString returns that string, so any code that
 * formats the item as text shows the string and not the data.
 */
namespace Welmeren
{
	public class CTextItem
	{
		#region Private Members
		
		private object _ItemData;
		private string _ItemText;
		
		#endregion

		#region Constructor - Destructor
		
		public CTextItem(object p_Data,
		                 string p_Text)
		{
			_ItemData = p_Data;
			_ItemText = p_Text;
		}
		
		/// <summary>
		/// Starts with null data and empty text.
		/// </summary>
		public CTextItem() : this(null, "")
		{}

		#endregion

		#region Public Properties

		public object Data
		{
			get {return _ItemData;}
			set {_ItemData = value;}
		}
		
		public string Text
		{
			get {return _ItemText;}
			set {_ItemText = value;}
		}
		
		#endregion

		#region Public Methods
		
		public override string ToString()
		{
			return _ItemText;
		}
		
		#endregion
	}
}
