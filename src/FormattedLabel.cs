/*
 * Provides a label that keeps the object it shows and builds its text with an optional composite
 * format string.
 */
using System.Windows.Forms;

namespace ValtaTor
{
    public class FormattedLabel : Label
    {
        private string _format = null;
        private object _value;

        public string Format
        {
            get
            {
                return _format;
            }
            // Changing the format does not redraw the current value, so set Format before Value.
            set
            {
                _format = value;
            }
        }

        /// <summary>
        /// With Format "{0:N2}" and value 1234.5, the text becomes 1,234.50 under the current
        /// culture. With no format the text is ToString(), and a null value clears the text.
        /// </summary>
        public object Value
        {
            get
            {
                return _value;
            }
            set
            {
                if (value != null && _format != null)
                {
                    base.Text = string.Format(_format, value);
                }
                else
                {
                    base.Text = (value != null) ? value.ToString() : null;
                }

                _value = value;
            }

        }

        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
                // Setting Text directly replaces Value with that string, so Value then no longer
                // holds the object that was set before.
                _value = value;
            }
        }
    }
}
