/*
 * Supplies a DataGridView column for stations. Its cells show "RUČNO" where the formatted value is
 * null or exactly "---", and the column uses StanicaCell as its cell template.
 */
using System;
using System.ComponentModel;

namespace ValtaTor
{
    public class StanicaColumn : System.Windows.Forms.DataGridViewColumn
    {
        /// <summary>
        /// The StanicaCell passed to the base constructor becomes the template that the grid clones
        /// for the cells of each new row.
        /// </summary>
        public StanicaColumn()
           : base(new StanicaCell())
        {
        }

        public override System.Windows.Forms.DataGridViewCell CellTemplate
        {
            get
            {
                return base.CellTemplate;
            }
            set
            {
                if (value != null &&
                    !value.GetType().IsAssignableFrom(typeof(StanicaCell)))
                {
                    throw new InvalidCastException("Must be a StanicaCell");
                }
                base.CellTemplate = value;
            }
        }
    }

    public class StanicaCell : System.Windows.Forms.DataGridViewTextBoxCell
    {
        public StanicaCell() : base()
        {
        }

        /// <summary>
        /// The base formatting runs first, so cell style and type converters still apply, and only
        /// its result is replaced. A "---" becomes "RUČNO" while "A3" stays "A3". The underlying
        /// cell value never changes, so sorting and data binding still see the original.
        /// </summary>
        protected override object GetFormattedValue(object value, int rowIndex, ref System.Windows.Forms.DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, System.Windows.Forms.DataGridViewDataErrorContexts context)
        {
            object ret = base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
            if (ret == null || ret as string == "---")
                ret = "RUČNO";
            return ret;
        }


    }


}
