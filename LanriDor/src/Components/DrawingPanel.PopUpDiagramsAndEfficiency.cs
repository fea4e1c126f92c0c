using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Vrf.Core;
using Vrf.Presentation.ViewModels;
using LanriDor.Classes.structs;
using LanriDor.Forms;

namespace LanriDor.Components
{
	public abstract partial class DrawingPanel
	{
		/// <summary>
		/// The popup picture of a pipe: its size code and its liquid, suction and (for a 3-way pipe)
		/// discharge diameters. Null when the pipe has no known size.
		/// </summary>
		private static Bitmap GetPipeDiameterDiagram(TSApplication sa, TPipe pipe, bool is3Way)
		{
			var pipeSize = pipe.PipeSize ?? sa.TALVATOData.getPipeSizeFromID(pipe.pipeSizeID, is3Way);
			if (pipeSize == null)
				return null;

			var lines = new List<string>
			{
				pipeSize.code,
				sa.translator.getString(126) + ": " + TPipe.ConvertPipeDiameter(pipeSize.liquid, true),
				sa.translator.getString(128) + ": " + TPipe.ConvertPipeDiameter(pipeSize.suction, true)
			};
			if (is3Way)
				lines.Add(sa.translator.getString(127) + ": " + TPipe.ConvertPipeDiameter(pipeSize.discharge, true));

			using (var font = new Font(FontFamily.GenericSansSerif, 9f))
			{
				var lineHeight = font.Height;
				var bitmap = new Bitmap(160, lineHeight * lines.Count + 4);
				using (var g = Graphics.FromImage(bitmap))
				{
					g.Clear(Color.White);
					for (int i = 0; i < lines.Count; i++)
						g.DrawString(lines[i], font, Brushes.Black, 2, 2 + i * lineHeight);
				}
				return bitmap;
			}
		}

		/// <summary>
		/// The popup picture of a solenoid valve kit: the double kit's diagram for a double SVK,
		/// the single one otherwise.
		/// </summary>
		private static Bitmap GetSolenoidDiagram(SolenoidModel solenoidModel)
		{
			return solenoidModel.DoubleSvk ? TImages.solnoid_double : TImages.solnoid_diag;
		}

		/// <summary>
		/// The popup picture of an indoor's RAP valve; null for an indoor without one.
		/// </summary>
		private static Bitmap GetRAPDiagram(IIndoorViewModel indoor)
		{
			return indoor != null && indoor.HasRapValve ? TImages.rap_diag : null;
		}

		/// <summary>
		/// Shows the system's efficiency values on the duties tab, the two-pipe value beside the
		/// three-pipe (3w) one. A value the system lacks stays empty; a title is enabled when its row
		/// has a value.
		/// </summary>
		private static void UpdateCOPAndEERValues(TSystem currentSystem)
		{
			var form = TfrmMain.Current;
			bool eer = SetEfficiencyValues(form.lbEERValue, form.lbEER3wValue, currentSystem.EERValue, currentSystem.EERValue3w);
			bool cop = SetEfficiencyValues(form.lbCOPValue, form.lbCOP3wValue, currentSystem.COPValue, currentSystem.COPValue3w);
			bool scop = SetEfficiencyValues(form.lbSCOPValue, form.lbSCOP3wValue, currentSystem.SCOP, currentSystem.SCOP3w);
			bool seer = SetEfficiencyValues(form.lbSEERValue, form.lbSEER3wValue, currentSystem.SEER, currentSystem.SEER3w);
			bool eseerEurovent = SetEfficiencyValues(form.lblESEEREuroventSingleModeValue, form.lblESEEREuroventMixedModeValue, currentSystem.ESEEREurovent, currentSystem.ESEEREurovent3w);
			bool eseerUK = SetEfficiencyValues(form.lblESEERUKSingleModeValue, form.lblESEERUKMixedModeValue, currentSystem.ESEER_UK, currentSystem.ESEER_UK3w);
			bool ukScop = SetEfficiencyValues(form.lblUKSCOPSingleModeValue, form.lblUKSCOPMixedModeValue, currentSystem.UKSCOP, currentSystem.UKSCOP3w);

			form.lbEERTitle.Enabled = eer;
			form.lbCOPTitle.Enabled = cop;
			form.lbSCOPTitle.Enabled = scop;
			form.lbSEERTitle.Enabled = seer;
			form.lblESEEREuroventTitle.Enabled = eseerEurovent;
			form.lblESEERUKTitle.Enabled = eseerUK;
			form.lblUKSCOPTitle.Enabled = ukScop;
			form.lb2PipeCaption.Enabled = form.lb3PipeCaption.Enabled = eer || cop || scop || seer || eseerEurovent || eseerUK || ukScop;
		}

		private static bool SetEfficiencyValues(LabelControl label, LabelControl label3w, float? value, float? value3w)
		{
			label.Text = value.HasValue ? value.Value.ToString("0.00") : string.Empty;
			label3w.Text = value3w.HasValue ? value3w.Value.ToString("0.00") : string.Empty;
			return value.HasValue || value3w.HasValue;
		}

		/// <summary>
		/// Fills the main window's branch list with the system's branch and header models: one row
		/// per model with its count. Outdoor branches show the T-branch picture and headers the
		/// header picture with their code.
		/// </summary>
		public void BuildListOfBranches()
		{
			var items = new List<BranchListItem>();
			foreach (TBranchImageLocation branch in System.Branches)
			{
				var model = branch.isHeader ? branch.headerModel : sa.TALVATOData.getBranchModelFromID(branch.branchModelID);
				if (string.IsNullOrEmpty(model))
					continue;

				var item = items.FirstOrDefault(i => i.model == model && i.isHeader == branch.isHeader);
				if (item == null)
				{
					item = new BranchListItem
					{
						model = model,
						code = branch.isHeader ? sa.TALVATOData.getHeaderCodeFromModel(model) : string.Empty,
						outdoor = branch.outdoor,
						isHeader = branch.isHeader
					};
					items.Add(item);
				}
				item.count++;
			}

			var list = TfrmMain.Current.lstBranches1;
			list.Items.Clear();
			foreach (var item in items)
			{
				var row = new ListViewItem(item.code) { ImageIndex = item.isHeader ? 5 : item.outdoor ? 0 : 1 };
				row.SubItems.Add(item.model);
				row.SubItems.Add(item.count.ToString());
				list.Items.Add(row);
			}
		}

		/// <summary>
		/// Marks the main window's tab of each open system with the error picture while its system
		/// has a critical warning, and clears the mark otherwise.
		/// </summary>
		public static void UpdateAllSystemTabIcons()
		{
			foreach (DevExpress.XtraTabbedMdi.XtraMdiTabPage tab in TfrmMain.Current.mdiManager.Pages)
			{
				var systemForm = tab.MdiChild as TfrmSystem;
				if (systemForm == null || systemForm.SystemViewModel == null)
					continue;

				var system = systemForm.SystemViewModel.Model.LegacyModel;
				tab.Image = system.Warnings.Any(w => w.warningLevel == TWarningLevels.Critical) ? TImages.Error : null;
			}
		}
	}
}
