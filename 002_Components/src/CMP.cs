/*
 * Shared static settings for the components: date strings with the period bounds, lengths of the
 * code parts, key-filter modes for cells, the grid row height, font and background color,
 * number-format strings and decimal counts, a Gregorian-date flag, a refresh flag, and three
 * callback delegate shapes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Telerik.WinControls.UI;

namespace Components
{
	public class CMP
	{
		public CMP()
		{
		}

		public static string xCurrentDate = "0001/01/01";
		public static string xStartPeriod = "0001/01/01";
		public static string xEndPeriod = "0001/01/01";

		/// <summary>
		/// The three part lengths 2, 2 and 4 add up to this total of 8.
		/// </summary>
		public static int xCodeLen = 8;
		public static int xCode1Len = 2;
		public static int xCode2Len = 2;
		public static int xCode3Len = 4;

		public enum CellKeyPress
		{
			AllKeys,
			DigitalWithdivision,
			DigitalWithDecimalPoint,
			DigitalOnly,
			DigitalWithDecimalDevision,
			// Names the modules set: no filter (as AllKeys) unless they name a digit mode.
			None, All, Text, TextInput, EnglishInput, TextWithNumber, NormalPress, Default, Ignore, NO,
			OnKeyPlus, Enter2Click, Enter2Shift,
			Number = DigitalOnly
		}

		public static int RowTemplateHeight = 26;
		public static Font FontOfForm = null;
		public static Color GridbgColor = SystemColors.ControlLightLight;

		public static bool IsRefreshData = false;

		public static string DecimalFormat = "";
		public static string CurPriceFormat = "";
		public static int CurPriceDecimalPoint = 0;
		public static int DecimalPoint = 2;

		public static bool IsGregorianDate = false;

		public delegate bool Action();
		public delegate void ActPar1(ref string str);
		public delegate bool ActBoolPar1(string str);
	}
}
