/*
 * Builds the contents of the drawing panel's pop-up hints: a thumbnail chosen by the runtime type
 * of the hovered object, and text hints for warning icons, wire groups and internal branch kits. A
 * nested static helper shows a context menu through the Win32 TrackPopupMenuEx call and then hands
 * the chosen command id to Windows Forms itself. When user32 cannot be loaded, it falls back to
 * ContextMenu.Show. A small struct pairs a resolver with a view model.
 */
namespace LanriDor.Components {
	#region Using Directives

	using System;
	using System.Windows.Forms;
	using System.Drawing;
	using System.Linq;
	using System.Linq.Expressions;
	using System.Reflection;
	using System.Runtime.InteropServices;
	using System.Text;

	using LanriDor.Design;
	using Vrf;
	using Vrf.Design;
	using Vrf.Actions;
	using Vrf.Actions.Input;
	using Vrf.Core;
	using Vrf.Presentation;
	using LanriDor.Design.Visuals;
	using Vrf.Design.Snaps;
	using LanriDor.Design.Adorners;
	using Vrf.Design.Actions;
	using Vrf.Presentation.ViewModels;
	using PresentationViewModels = Vrf.Presentation.ViewModels;
	#endregion

	public abstract partial class DrawingPanel : Panel, IInputHandler, IViewport {
		/// <summary>
		/// A view model is first unwrapped to its model, so the type checks below see the same
		/// object either way. The checks run in order and the first matching type wins. Unmatched
		/// objects, and solenoids without a tool tip, give null.
		/// </summary>
		private Bitmap GetImageForPopUp(object imageObject) {
			SystemElementViewModel viewModel = imageObject as SystemElementViewModel;

			if (viewModel != null)
				imageObject = viewModel.Model;

			IndoorModel indoorModel = imageObject as IndoorModel;
			if (indoorModel != null)
				return TImages.GetIndoorImageThumbnail(sa.TALVATOData, indoorModel.Data.model, 0f);

			OutdoorModel outdoorModel = imageObject as OutdoorModel;
			if (outdoorModel != null)
				return TImages.GetOudoorImageThumbnail(0f, sa.TALVATOData, false, outdoorModel.Data.model);

			PipeModel pipeModel = imageObject as PipeModel;
			if (pipeModel != null) {
				TPipe pipe = pipeModel.LegacyModel;
				// The 3-way flag comes from the same legacy pipe, so the diagram matches that
				// pipe's shape.
				return GetPipeDiameterDiagram(sa, pipe, pipe.Is3Way);
			}

			SolenoidModel solenoidModel = imageObject as SolenoidModel;
			if (solenoidModel != null) {
				if (!solenoidModel.HasToolTip)
					return null;

				return GetSolenoidDiagram(solenoidModel);
			}

			RapValve rapValve = imageObject as RapValve;
			if (rapValve != null)
				return GetRAPDiagram(rapValve.Owner.ViewModel as IIndoorViewModel);

			return imageObject is HeaderModel ? (Bitmap)TImages.HeaderPopUp : null;
		}

		/// <summary>
		/// Each warning for the owner's model becomes a bullet line. When the resolver can handle
		/// that warning id for the element, a translated note in parentheses follows on its own
		/// line.
		/// </summary>
		private string GetHintForWarningIcon(WarningIcon warningIcon) {
			var hint = new StringBuilder();

			SystemElementViewModel element = ((SystemVisual)warningIcon.Owner).ViewModel;
			foreach (Warning w in VrfWarnings.GetWarnings(element.Model)) {
				hint.AppendLine("• " + BreakLongMessage(w.Message));

				if (Resolver.CanResolve(w.Id, element))
					hint.AppendLine("  (" + TSApplication.Instance.translateString(1527) + ")");
			}

			return hint.ToString();
		}

		/// <summary>
		/// Inserts at most one line break, after the space found. For a 150-character message with
		/// its last space in the first 101 characters at index 95, the first line holds 96
		/// characters and the rest stays unbroken.
		/// </summary>
		private string BreakLongMessage(string message) {
			const int lineLength = 100;
			const char delimiter = ' ';

			if (message.Length <= lineLength)
				return message;

			int index = message.LastIndexOf(delimiter, lineLength);
			// With no space in the first 101 characters, the break goes after the last space
			// anywhere in the message. With no space at all, LastIndexOf gives -1, so the newline
			// lands at position 0.
			if (index == -1)
				return message.Insert(message.LastIndexOf(delimiter) + 1, Environment.NewLine);

			return message.Insert(index + 1, Environment.NewLine);
		}

		/// <summary>
		/// A wired indoor unit shows the translated label and its group id, plus a second line when
		/// it is the group's master. An indoor with only an AHU group shows id 1 and that second
		/// line. Anything else gives an empty string.
		/// </summary>
		private string GetHintForGroup(Group group) {
			var hint = new StringBuilder();

			IIndoorViewModel indoor = ((VrfVisual)group.Owner).ViewModel as IIndoorViewModel;

			if (indoor != null) {
				if (indoor.HasGroup) {
					hint.AppendFormat("{0}: {1}",
														TSApplication.Instance.translateString(241),
														indoor.WireGroup.Id);
					if (indoor.WireGroup.IsMaster(indoor))
						hint.AppendFormat("{0}{1}",
															Environment.NewLine,
															TSApplication.Instance.translateString(1012)
															);
				} else if (indoor.Model.HasAhuGroup) {
					hint.AppendFormat("{0}: {1}",
														TSApplication.Instance.translateString(241),
														1);
					hint.AppendFormat("{0}{1}",
														Environment.NewLine,
														TSApplication.Instance.translateString(1012)
														);
				}
			}

			return hint.ToString();
		}

		private string GetHintForAhuKitsInternalBranches(AhuKitsInternalBranches ahuKitsInternalBranches){

			// Each internal branch adds a line "qty x model" after this heading; a branch with qty
			// 2 adds "2 x " followed by its model.
			var acc = string.Format("{0} :", TSApplication.Instance.translateString(174));

			return ahuKitsInternalBranches.Model.AhuKitsInternalBranches.Aggregate(acc, (current, internalBranch) => current
				+ string.Format("{0}{1} x {2}", Environment.NewLine, internalBranch.qty, internalBranch.model));
		}

		#region Function keys implementation

		#region ModalMenu

		protected static class ModalMenu {
			[Flags]
			private enum TPM : uint {
				TPM_CENTERALIGN = 0x0004,
				TPM_LEFTALIGN = 0x0000,
				TPM_RIGHTALIGN = 0x0008,
				TPM_BOTTOMALIGN = 0x0020,
				TPM_TOPALIGN = 0x0000,
				TPM_VCENTERALIGN = 0x0010,
				TPM_NONOTIFY = 0x0080,
				TPM_RETURNCMD = 0x0100,
				TPM_LEFTBUTTON = 0x0000,
				TPM_RIGHTBUTTON = 0x0002,
				TPM_HORNEGANIMATION = 0x0800,
				TPM_HORPOSANIMATION = 0x0400,
				TPM_NOANIMATION = 0x4000,
				TPM_VERNEGANIMATION = 0x2000,
				TPM_VERPOSANIMATION = 0x1000,
				TPM_HORIZONTAL = 0x0000,
				TPM_VERTICAL = 0x0040,
			}

			[DllImport("user32.dll", ExactSpelling = true, CharSet = CharSet.Auto, SetLastError = true)]
			private static extern int TrackPopupMenuEx(HandleRef hmenu, [MarshalAs(UnmanagedType.U4)] TPM fuFlags, int x, int y, IntPtr hwnd, [In] TPMPARAMS tpm);

			/// <summary>
			/// The location is in screen coordinates. TPM_RETURNCMD makes the call return the
			/// chosen item id, and TPM_NONOTIFY suppresses notification messages. Because of this,
			/// the id is dispatched here through the non-public Command.DispatchID, which raises
			/// the matching menu item's click.
			/// </summary>
			public static void ShowMenu(Control control, ContextMenu menu, Point location) {
				int cmd;
				try {
					cmd = TrackPopupMenuEx(new HandleRef(menu, menu.Handle), TPM.TPM_RETURNCMD | TPM.TPM_NONOTIFY | TPM.TPM_VERTICAL | TPM.TPM_RIGHTBUTTON, location.X, location.Y, control.Handle, null);
				} catch (Exception e) when (e is DllNotFoundException || e is EntryPointNotFoundException) {
					// Without user32 (Mono) Windows Forms shows the menu itself and raises the clicks.
					menu.Show(control, control.PointToClient(location));
					return;
				}
				// Zero means the menu was dismissed without a choice.
				if (cmd != 0)
					typeof(Form).Assembly.GetType("System.Windows.Forms.Command").InvokeMember("DispatchID", BindingFlags.InvokeMethod | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, null, new object[] { cmd });
			}

			/// <summary>
			/// cbSize must hold the structure's marshaled size before native code reads it.
			/// </summary>
			[StructLayout(LayoutKind.Sequential)]
			private class TPMPARAMS {
				public uint cbSize = (uint)Marshal.SizeOf(typeof(TPMPARAMS));
				public RECT rcExclude;
			}

			private struct RECT {
				public int left, top, right, bottom;
			}
		}

		#endregion
		/// <summary>
		/// The constructor chains to this() so the struct's backing fields are definitely assigned
		/// before the property setters run.
		/// </summary>
		private struct ResolverData {
			public ResolverData(Resolver resolver, ViewModel viewModel)
				: this() {
				Resolver = resolver;
				ViewModel = viewModel;
			}

			public Resolver Resolver { get; private set; }
			public ViewModel ViewModel { get; private set; }
		}
		#endregion
	}
}
