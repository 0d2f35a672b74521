using System;
using System.Globalization;

namespace Pelretor.DralaVo
{
	/// <summary>
	/// A class to represent conversions.
	/// </summary>
	public class Conversion
	{
		/// <summary>
		/// Creates a conversion instance.
		/// </summary>
		/// <param name="category">The category of conversions.</param>
		/// <param name="categoryName">The category of conversions for display.</param>
		/// <param name="unit">The unit of measure.</param>
		/// <param name="unitName">The unit of measure for display.</param>
		/// <param name="factor">The conversion factor for standard conversions.</param>
		/// <param name="offset">An optional offset for temperatures (e.g. C to F).</param>
		/// <param name="inverse">Meant only for division from factor, not multiplication.</param>
		public Conversion(int category, string categoryName, int unit, string unitName, double factor, double offset, bool inverse)
		{
			_category = category;
			_categoryName = categoryName;
			_unit = unit;
			_unitName = unitName;
			_factor = factor;
			_offset = offset;
			_inverse = inverse;
		}
		
		/// <summary>
		/// Creates an unnamed conversion instance.
		/// </summary>
		/// <param name="category">The category of conversions.</param>
		/// <param name="unit">The unit of measure.</param>
		/// <param name="factor">The conversion factor for standard conversions.</param>
		/// <param name="offset">An optional offset for temperatures (e.g. C to F).</param>
		/// <param name="inverse">Meant only for division from factor, not multiplication.</param>
		public Conversion(int category, int unit, double factor, double offset, bool inverse) : this(category, null, unit, null, factor, offset, inverse)
		{
		}
		
		/// <summary>
		/// Creates an unnamed conversion instance with no offset.
		/// </summary>
		/// <param name="category">The category of conversions.</param>
		/// <param name="unit">The unit of measure.</param>
		/// <param name="factor">The conversion factor for standard conversions.</param>
		/// <param name="inverse">Meant only for division from factor, not multiplication.</param>
		public Conversion(int category, int unit, double factor, bool inverse) : this(category, unit, factor, 0, inverse)
		{
		}
		
		/// <summary>
		/// Creates an unnamed conversion instance with no inverse.
		/// </summary>
		/// <param name="category">The category of conversions.</param>
		/// <param name="unit">The unit of measure.</param>
		/// <param name="factor">The conversion factor for standard conversions.</param>
		/// <param name="offset">An optional offset for temperatures (e.g. C to F).</param>
		public Conversion(int category, int unit, double factor, double offset) : this(category, unit, factor, offset, false)
		{
		}
		
		/// <summary>
		/// Creates an unnamed conversion instance with no inverse or offset.
		/// </summary>
		/// <param name="category">The category of conversions.</param>
		/// <param name="unit">The unit of measure.</param>
		/// <param name="factor">The conversion factor for standard conversions.</param>
		public Conversion(int category, int unit, double factor) : this(category, unit, factor, 0, false)
		{
		}

		/// <summary>
		/// Specifies a custom conversion.
		/// </summary>
		/// <param name="customConversion">The string representation of a custom conversion.</param>
		public Conversion(string customConversion)
		{
			// Parses the seven comma-separated fields written by ToString: category, category
			// name, unit, unit name, factor, offset and a "/" flag for inverse. Numbers are read
			// in the invariant culture, as ToString writes them.
			char[] sep = {','};
			string[] parts = customConversion.Split(sep);
			_category = Int32.Parse(parts[0]);
			_categoryName = parts[1];
			_unit = Int32.Parse(parts[2]);
			_unitName = parts[3];
			_factor = Double.Parse(parts[4], CultureInfo.InvariantCulture);
			_offset = Double.Parse(parts[5], CultureInfo.InvariantCulture);
			_inverse = parts[6] == "/";
		}

		/// <summary>
		/// Read/write access to the conversion category.
		/// </summary>
		public int Category
		{
			get {return _category;}
			set {_category = value;}
		}
		
		/// <summary>
		/// Read-only access to the conversion category name.
		/// </summary>
		public string CategoryName
		{
			get
			{
				// Built-in conversions pass null names; these are loaded lazily from resources as
				// "Category" plus a two-digit id, so category 5 looks up "Category05".
				if (_categoryName == null)
				{
					_categoryName = Properties.Resources.ResourceManager.GetString("Category" + Category.ToString("00"));
				}
				return _categoryName;
			}
		}
		
		/// <summary>
		/// Read/write access to the conversion unit.
		/// </summary>
		public int Unit
		{
			get {return _unit;}
			set {_unit = value;}
		}
		
		/// <summary>
		/// Read-only access to the conversion unit name.
		/// </summary>
		public string UnitName
		{
			get
			{
				if (_unitName == null)
				{
					// The key is "Unit" plus a four-digit id, so unit 45 looks up "Unit0045".
					_unitName = Properties.Resources.ResourceManager.GetString("Unit" + Unit.ToString("0000"));
				}
				return _unitName;
			}
		}

		/// <summary>
		/// Read/write access to the conversion factor.
		/// </summary>
		public double Factor
		{
			get {return _factor;}
			set {_factor = value;}
		}
		
		/// <summary>
		/// Read/write access to the conversion offset.
		/// </summary>
		public double Offset
		{
			get {return _offset;}
			set {_offset = value;}
		}
		
		/// <summary>
		/// Read/write access to the conversion inverse.
		/// </summary>
		public bool Inverse
		{
			get {return _inverse;}
			set {_inverse = value;}
		}
		
		/// <summary>
		/// Determines whether this conversion is a user defined one.
		/// </summary>
		public bool IsCustom
		{
			// Unit ids 9001 and above are treated as user defined; built-in units must stay below
			// this value.
			get {return Unit >= Converter.CustomConversionStart;}
		}

		/// <summary>
		/// Creates a string representation of a custom conversion.
		/// </summary>
		/// <returns>A comma delimited string representation of a custom conversion.</returns>
		/// <remarks>
		/// Substitutes characters to avoid errors due to conflicting special characters.
		/// </remarks>
		public override string ToString()
		{
			// Commas in names are replaced with '-' and pipes with '.', because commas separate
			// the fields here and the pipe is kept free as a separator outside this class. The
			// names are read through their properties, which load a built-in unit's names. Numbers
			// are written in the invariant culture, so a decimal comma cannot add a field.
			return 
				_category.ToString() + "," +
				CategoryName.Replace(',', '-').Replace('|', '.') + "," + 
			    _unit.ToString() + "," + 
				UnitName.Replace(',', '-').Replace('|', '.')  + "," + 
				_factor.ToString(CultureInfo.InvariantCulture) + "," + 
				_offset.ToString(CultureInfo.InvariantCulture) + "," + 
				(_inverse ? "/" : " ");
		}

		#region Data Members
		
		private int _category;
		private string _categoryName;
		private int _unit;
		private string _unitName;
		private double _factor;
		private double _offset;
		private bool _inverse;
		
		#endregion
	}
}
