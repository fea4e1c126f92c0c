/*
 * Exposes the form's radio buttons, result labels and text boxes as internal virtual properties,
 * each reading and writing a private field named like the property with a leading underscore.
 * Every getter returns its field directly. Every setter is marked synchronized, so assignments
 * take the lock on the form instance and setters on the same form run one at a time. Because the
 * properties are virtual, a derived form can change how any control reference is stored or
 * returned. No setter adds the control to the form, moves it or attaches event handlers; each one
 * only replaces the stored reference.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Talvato.CalculationObjects;

namespace WindowsApplication1
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Getter and setter pair for _RadioButton4. The same shape repeats for every property
        /// below, so a change to this accessor pattern should be applied to all of them to keep
        /// their behaviour uniform.
        /// </summary>
        internal virtual System.Windows.Forms.RadioButton RadioButton4
        {
            // The getter takes no lock, so it can run while another thread is inside a
            // synchronized setter and may see either the old or the new reference.
            get
            {
                return _RadioButton4;
            }
            // MethodImplOptions.Synchronized on an instance accessor locks on this Form1 object
            // for the whole setter, and every other setter in this file uses that same lock.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Null is accepted here, and later reads of RadioButton4 then return null, so
                // callers must check before using the control.
                _RadioButton4 = value;
            }
        }
        internal virtual System.Windows.Forms.RadioButton RadioButton5
        {
            get
            {
                return _RadioButton5;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RadioButton5 = value;
            }
        }
        internal virtual System.Windows.Forms.RadioButton RadioButton6
        {
            get
            {
                return _RadioButton6;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RadioButton6 = value;
            }
        }
        internal virtual System.Windows.Forms.RadioButton RadioButton7
        {
            get
            {
                return _RadioButton7;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RadioButton7 = value;
            }
        }
        internal virtual System.Windows.Forms.RadioButton RadioButton8
        {
            get
            {
                return _RadioButton8;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RadioButton8 = value;
            }
        }
        internal virtual System.Windows.Forms.RadioButton RadioButton9
        {
            get
            {
                return _RadioButton9;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RadioButton9 = value;
            }
        }
        /// <summary>
        /// Result_AirV, Result_HeV and ResultVolume hold Label controls. Replacing a reference here
        /// does not carry the old label's text or position over to the new one.
        /// </summary>
        internal virtual System.Windows.Forms.Label Result_AirV
        {
            get
            {
                return _Result_AirV;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Result_AirV = value;
            }
        }
        internal virtual System.Windows.Forms.Label Result_HeV
        {
            get
            {
                return _Result_HeV;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Result_HeV = value;
            }
        }
        /// <summary>
        /// Reassigning ResultVolume while the old label is still on the form leaves that label
        /// visible, because only the field changes.
        /// </summary>
        internal virtual System.Windows.Forms.Label ResultVolume
        {
            get
            {
                return _ResultVolume;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _ResultVolume = value;
            }
        }
        /// <summary>
        /// TextBox1 through TextBox10 all use the same unguarded getter and locked setter, so
        /// reading several of them is not atomic: another thread may replace one between reads.
        /// </summary>
        internal virtual System.Windows.Forms.TextBox TextBox1
        {
            get
            {
                return _TextBox1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TextBox1 = value;
            }
        }
        internal virtual System.Windows.Forms.TextBox TextBox10
        {
            get
            {
                return _TextBox10;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TextBox10 = value;
            }
        }
        internal virtual System.Windows.Forms.TextBox TextBox2
        {
            get
            {
                return _TextBox2;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TextBox2 = value;
            }
        }
        internal virtual System.Windows.Forms.TextBox TextBox3
        {
            get
            {
                return _TextBox3;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TextBox3 = value;
            }
        }
        internal virtual System.Windows.Forms.TextBox TextBox4
        {
            get
            {
                return _TextBox4;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TextBox4 = value;
            }
        }
        internal virtual System.Windows.Forms.TextBox TextBox5
        {
            get
            {
                return _TextBox5;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TextBox5 = value;
            }
        }
        internal virtual System.Windows.Forms.TextBox TextBox6
        {
            get
            {
                return _TextBox6;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TextBox6 = value;
            }
        }
        internal virtual System.Windows.Forms.TextBox TextBox7
        {
            get
            {
                return _TextBox7;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TextBox7 = value;
            }
        }
        internal virtual System.Windows.Forms.TextBox TextBox8
        {
            get
            {
                return _TextBox8;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TextBox8 = value;
            }
        }
        internal virtual System.Windows.Forms.TextBox TextBox9
        {
            get
            {
                return _TextBox9;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TextBox9 = value;
            }
        }
        /// <summary>
        /// A derived form that overrides this property without calling the base setter leaves
        /// _Tube_sheet_TB unchanged. Code reading the field directly would then still see the old
        /// control.
        /// </summary>
        internal virtual System.Windows.Forms.TextBox Tube_sheet_TB
        {
            get
            {
                return _Tube_sheet_TB;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Tube_sheet_TB = value;
            }
        }
        /// <summary>
        /// Tube_size_TB follows the same rule as Tube_sheet_TB: its getter and setter are the only
        /// code here that touches _Tube_size_TB.
        /// </summary>
        internal virtual System.Windows.Forms.TextBox Tube_size_TB
        {
            get
            {
                return _Tube_size_TB;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // As with every setter in this file, the assignment happens under the form's lock
                // and returns without any further work on the control.
                _Tube_size_TB = value;
            }
        }
    }
}
