/*
 * Shows a drop-down list for picking a floor. The first entry is a translated placeholder,
 * followed by the floors of the system that owns the edited part, and selecting any entry closes
 * the drop-down. The chosen floor is returned, or null if the placeholder or a floor with an empty
 * name was picked.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Mounting;

namespace Vrf.Presentation.TypeEditors
{
    /// <summary>
    /// Тайп эдитор для выбора этажа
    /// </summary>
    internal sealed class FloorTypeEditor : UITypeEditor
    {
        /// <summary>
        /// Captured on each EditValue call so the selection handler can close the drop-down.
        /// </summary>
        private IWindowsFormsEditorService _editorService;
        /// <summary>
        /// One list box is reused for every edit, so EditValue clears and refills it each time.
        /// </summary>
        private readonly ListBox _listBox;

        public FloorTypeEditor()
        {
            _listBox = new ListBox
                           {
                               DisplayMember = "Name",
                               Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point),
                               SelectionMode = SelectionMode.One
                           };
            _listBox.SelectedValueChanged += new EventHandler(OnListBoxSelectedValueChanged);
        }

        public override UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            _editorService = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));

            var system = (SystemViewModel.SystemPart)context.Instance;
            _listBox.Items.Clear();
            // The placeholder is selected by default and stays selected when value matches no
            // floor, for example when it is null.
            _listBox.SelectedIndex = _listBox.Items.Add(LanriDor.TSApplication.Instance.translateString(457));
            foreach (FloorViewModel item in system.SystemViewModel.Floors)
            {
                int index = _listBox.Items.Add(item);
                // This is a reference comparison, so only the very same FloorViewModel instance is
                // preselected.
                if (value == item)
                {
                    _listBox.SelectedIndex = index;
                }
            }

            // With fewer than six items the list takes its preferred height plus one extra row;
            // otherwise it is exactly six rows tall. For example, three floors plus the
            // placeholder give four items.
            _listBox.Height = _listBox.Items.Count < 6 ? (_listBox.PreferredHeight + _listBox.ItemHeight) : (_listBox.ItemHeight * 6); 
            // DropDownControl returns once the drop-down closes, so SelectedItem afterwards holds
            // the user's choice.
            _editorService.DropDownControl(_listBox);
            var floor = _listBox.SelectedItem as FloorViewModel;
            if (floor != null && !string.IsNullOrEmpty(floor.Name))
            {
                return floor;
            }
            return null;
        }

        private void OnListBoxSelectedValueChanged(object sender, EventArgs args)
        {
            _editorService.CloseDropDown();
        }
    }
}
