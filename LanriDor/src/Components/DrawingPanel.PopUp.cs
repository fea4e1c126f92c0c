using System;
using System.Drawing;
using Vrf;
using Vrf.Core;
using Vrf.Presentation.ViewModels;
using LanriDor.Design.Adorners;

namespace LanriDor.Components
{
	public abstract partial class DrawingPanel
	{
		/// <summary>
		/// Shows the main window's popup for the hovered item: its hint and its picture. Nothing
		/// is shown for an item with neither.
		/// </summary>
		private void ShowPopUpForVisual(object item, Point location)
		{
			var hint = GetHintForPopUp(item, new Point2D(location.X, location.Y));
			var image = GetImageForPopUp(item);
			if (string.IsNullOrEmpty(hint) && image == null)
				return;

			TfrmMain.Current.tool.Show(hint, image);
		}

		/// <summary>
		/// The hint of a hovered adorner (warnings, group, AHU kit branches) or unit. An indoor unit
		/// shows its model, the size of the pipe it hangs from, its cooling at its fan speed and its
		/// horsepower; other items show no text.
		/// </summary>
		private string GetHintForPopUp(object item, Point2D cursorPosition)
		{
			var warningIcon = item as WarningIcon;
			if (warningIcon != null)
				return GetHintForWarningIcon(warningIcon);

			var group = item as Group;
			if (group != null)
				return GetHintForGroup(group);

			var ahuKitsInternalBranches = item as AhuKitsInternalBranches;
			if (ahuKitsInternalBranches != null)
				return GetHintForAhuKitsInternalBranches(ahuKitsInternalBranches);

			var viewModel = item as SystemElementViewModel;
			var indoorModel = viewModel != null ? viewModel.Model as IndoorModel : null;
			if (indoorModel == null || indoorModel.LegacyModel.IndoorDataObject == null)
				return string.Empty;

			TIndoor indoor = indoorModel.LegacyModel;
			string text = sa.translator.getString(57) + ": " + indoor.IndoorDataObject.model;
			if (indoor.parentObject != null)
			{
				text = text + "\r\n" + sa.translator.getString(504) + ": " + sa.TALVATOData.getPipeSizeCode(Convert.ToInt32(indoor.parentObject.pipeSizeID), false);
			}
			else
			{
				text = text + "\r\n" + sa.translator.getString(504) + ": N/A";
			}

			return text + "\r\n" + sa.translator.getString(202) + ": "
			       + sa.TALVATOData.GetCoolingWithFanSpeed(indoor, indoor.FanSpeed, System).ToString("0.00")
			       + "\r\n" + sa.translator.getString(110) + ": " + indoor.IndoorDataObject.HP;
		}
	}
}
