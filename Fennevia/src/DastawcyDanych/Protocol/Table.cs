/*
 * Holds the settings for one table column and a named group of table elements. ColumnSetup stores
 * the column's display type, header, edit and print flags, and a rounding pattern from which the
 * number of decimal places is worked out. Setups sort by index and copy shallowly. Group pairs an
 * id and text with a list of elements and can tell whether an element is in it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Fennevia.DastawcyDanych.BazaDanych;
using SharedTools;

namespace Fennevia.DastawcyDanych.Protocol
{
    public class ColumnSetup : ICloneable, IComparable
    {
        public EnumTypKolumny typ = EnumTypKolumny.NaN;
        public enum EnumTypKolumny
        {
            NaN = 0,
            ComboBox = 1,           // Lista rozwijana
            CheckBox = 2,
            PunktPomirowy = 3,
            Fuses = 4,                  // Wkładki bezpiecznikowe
            Text = 5,                       // Tekst
            Value = 6,
            OnlyValue = 7               // sama wartość
        };

        public int lockStatus;
        public int index;
        public string columnName;
        public string headerText;

        public string text;
        public string hint;
        public string dataSource;
        public List<FuseType> fuseTyp = new List<FuseType>();
        public string round;
        /// <summary>
        /// Counts the characters after the last '.' in round: "0.001" gives 3, while "10", "5." or
        /// an empty pattern give 0.
        /// </summary>
        public int decimalPlace
        {
            get
            {
                if (string.IsNullOrEmpty(round)) return 0;

                int max = round.LastIndexOf('.');
                if (max < 0) return 0;
                max = round.Length - max - 1;
                if (max < 0) max = 0;
                return max;
            }
        }
        public EnumUnit unit = EnumUnit.NaN;
        public EnumPrefix prefix = EnumPrefix.NaN;
        /// <summary>
        /// Puts the prefix name before the unit name. The result is empty when unit is NaN, and in
        /// that case the prefix is ignored.
        /// </summary>
        public string getUnit
        {
            get
            {
                if (unit != EnumUnit.NaN)
                {
                    string un = unit.ToString();
                    if (prefix != EnumPrefix.NaN)
                    {
                        un = prefix.ToString() + un;                            
                    }
                   return un;
                }
                else return "";
            }
        }
        public bool canEdit;
        public bool visible;
        public int width = 10;
        /// <summary>
        /// Reads true only when the stored flag is set and the column is visible, so hiding a
        /// column stops it printing without losing the setting.
        /// </summary>
        public bool print
        {
            get { return _print && visible; }
            set { _print = value; }
        }
        bool _print;
        public bool printLegend;

        #region ICloneable Members
        public object Clone()
        {
            // The copy is shallow, so the clone shares the same fuseTyp list as the original.
            return this.MemberwiseClone();
        }
        #endregion

        #region IComparable Members
        public int CompareTo(object obj)
        {
            // Orders by index alone, and obj must be a ColumnSetup or the cast throws.
            return index.CompareTo(((ColumnSetup)obj).index);
        }
        #endregion
    }

    public class Group
    {
        public int id;
        public string text;
        public List<TableAndElements> elementy;
        public Group(int _id, string _text)
        {
            id = _id;
            text = _text;
            elementy = new List<TableAndElements>();
        }
        public bool Contains(TableAndElements element)
        {
            // Gives false rather than throwing when the public list has been set to null.
            if (elementy == null) return false;
            else return elementy.Contains(element);
        }
    }
}
