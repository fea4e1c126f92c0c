/*
 * Builds seven project-level commands once, keeps them in a dictionary keyed by a private enum,
 * and exposes each through a static ICommand property. Most of their can-execute checks only ask
 * whether the main form has a current project and ignore the parameter. Save and SaveAs instead
 * require the parameter itself to be a ProjectViewModel. Each execute handler casts its parameter
 * to ProjectViewModel, so a binding must pass one or null; any other type throws
 * InvalidCastException. After project state changes, RefreshAll must be called so bound controls
 * query can-execute again.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Input;
using Vrf;
using Vrf.Actions.Input;
using Vrf.Presentation.ViewModels;
using LanriDor.Classes;
using LanriDor.Forms;
using LanriDor.Persistence;

namespace LanriDor.Commands
{
    public abstract class ProjectCommand
    {
        private enum ProjectCommands
        {
            Close,
            Export,
            Open,
            Print,
            SaveAs,
            Save,
            OpenProjectProperties
        }

        /// <summary>
        /// Runs once before the first property access. Because RegisterCommand uses Dictionary.Add,
        /// registering the same key twice would throw during type initialization.
        /// </summary>
        static ProjectCommand()
        {
            _commands = new Dictionary<ProjectCommands, DelegateCommand>();

            RegisterCommand(
                ProjectCommands.Close, 
                new DelegateCommand(ExecuteClose, IsProject));
            RegisterCommand(
                ProjectCommands.Export, 
                new DelegateCommand(ExecuteExport, IsProject));
            RegisterCommand(
                ProjectCommands.Open, 
                new DelegateCommand(ExecuteOpen, null));
            RegisterCommand(
                ProjectCommands.Print, 
                new DelegateCommand(ExecutePrint, IsProject));
            RegisterCommand(
                ProjectCommands.SaveAs, 
                new DelegateCommand(ExecuteSaveAs, CanSave));
            RegisterCommand(
                ProjectCommands.Save, 
                new DelegateCommand(ExecuteSave, CanSave));
            RegisterCommand(
                ProjectCommands.OpenProjectProperties,
                new DelegateCommand(ExecuteOpenProjectProperties, IsProject)); 
        }

        public static ICommand Close
        {
            get { return Get(ProjectCommands.Close); }
        }

        public static ICommand Export
        {
            get { return Get(ProjectCommands.Export); }
        }

        public static ICommand Open
        {
            get { return Get(ProjectCommands.Open); }
        }

        public static ICommand Print
        {
            get { return Get(ProjectCommands.Print); }
        }

        public static ICommand SaveAs
        {
            get { return Get(ProjectCommands.SaveAs); }
        }

        public static ICommand Save
        {
            get { return Get(ProjectCommands.Save); }
        }

        public static ICommand OpenProjectProperties
        {
            get { return Get(ProjectCommands.OpenProjectProperties); }
        }

        /// <summary>
        /// Raises CanExecuteChanged on every registered command, because IsProject reads main-form
        /// state that commands cannot observe themselves.
        /// </summary>
        public static void RefreshAll()
        {
            foreach (DelegateCommand value in _commands.Values)
            {
                value.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Throws KeyNotFoundException for an unregistered key. Every enum member is registered in
        /// the static constructor, so each property resolves.
        /// </summary>
        private static ICommand Get(ProjectCommands key)
        {
            return _commands[key];
        }

        private static void RegisterCommand(ProjectCommands key, DelegateCommand command)
        {
            _commands.Add(key, command);
        }

        /// <summary>
        /// A null parameter or a non-project parameter gives false, so Save stays disabled until a
        /// project view model is bound as the parameter.
        /// </summary>
        private static bool CanSave(object param)
        {
            return param is ProjectViewModel;
        }

        /// <summary>
        /// The property grid is cleared only when CloseProject returns true. A close that returns
        /// false leaves the grid's selection as it was.
        /// </summary>
        private static void ExecuteClose(object param)
        {
            var viewModelToClose = (ProjectViewModel) param;

            if (TfrmMain.Current.CloseProject(viewModelToClose))
            {
                TfrmMain.Current.propertyGrid1.SelectedObject = null;
            }
        }

        private static bool IsProject(object param)
        {
            return TfrmMain.Current.CurrentProject != null;
        }

        /// <summary>
        /// A null project opens no dialog. The dialog's result is discarded, so whatever export
        /// happens must run inside the form itself.
        /// </summary>
        private static void ExecuteExport(object param)
        {
            ProjectViewModel project = (ProjectViewModel) param;
            if (project != null)
            {
                using (var form = new ExportOptionsForm())
                {
                    form.ShowDialog();
                }
            }
        }

        /// <summary>
        /// The current project is closed before the open forms are shown, and the open step is
        /// skipped when CloseProject returns false. An AlienFileException from either call shows a
        /// translated error, is logged, and forces an emergency close of the same view model.
        /// </summary>
        private static void ExecuteOpen(object param)
        {
            var viewModelToClose = (ProjectViewModel) param;
            try
            {
                if (TfrmMain.Current.CloseProject(viewModelToClose))
                {
                    TfrmMain.Current.OpenSystemForms(string.Empty);    
                }
            }
            catch (AlienFileException ex)
            {
                TSApplication.Instance.translator.translateDialog(994, 5, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Log(ex);
                TfrmMain.Current.EmergencyCloseProject(viewModelToClose);
            }
        }

        /// <summary>
        /// Printing needs a project with at least one system; otherwise an information dialog is
        /// shown. Afterwards the active system is recalculated, but only if the main form has not
        /// been disposed during printing.
        /// </summary>
        private static void ExecutePrint(object param)
        {
            var viewModel = (ProjectViewModel) param;
            if ((viewModel != null) && viewModel.Systems.Any())
            {
                TfrmMain.Current.Print(null);
                if ((viewModel.ActiveSystem != null) && !TfrmMain.Current.IsDisposed)
                {
                    viewModel.ActiveSystem.Model.PerformCalculations();
                }
            }
            else
            {
                TSApplication.Instance.translator.translateDialog(281, 7, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// The active drawing panel is switched to select mode before saving, when a tab and panel
        /// exist.
        /// </summary>
        private static void ExecuteSaveAs(object param)
        {
            var model = (ProjectViewModel) param;
            if (TfrmMain.ActiveSystemTab != null && TfrmMain.ActiveSystemTab.ActiveDrawingPanel != null)
            {
                DrawingPanelCommand.SelectMode.Execute(TfrmMain.ActiveSystemTab.ActiveDrawingPanel);
            }

            PersistenceManager.SaveProjectAs(model);
        }

        private static void ExecuteSave(object param)
        {
            var model = (ProjectViewModel) param;
            if (TfrmMain.ActiveSystemTab != null && TfrmMain.ActiveSystemTab.ActiveDrawingPanel != null)
            {
                DrawingPanelCommand.SelectMode.Execute(TfrmMain.ActiveSystemTab.ActiveDrawingPanel);
            }

            // For example, "plan.txt" or an empty name goes to SaveAs, while "plan.pva" saves in
            // place. The comparison is case-sensitive, so "PLAN.PVA" also goes to SaveAs.
            if (string.IsNullOrEmpty(model.FileName) || Path.GetExtension(model.FileName) != ".pva")
            {
                PersistenceManager.SaveProjectAs(model);    
            }
            else
            {
                // The path written comes from the application's active project, not from
                // model.FileName, which was only used to choose this branch.
                PersistenceManager.SaveProject(TSApplication.Instance.ActiveProject.fileName, model);
            }
        }

        private static void ExecuteOpenProjectProperties(object parameter)
        {
            // The using block disposes the dialog after it closes.
            using (var frmProject = new TfrmProjectProperties((ProjectViewModel) parameter))
            {
                frmProject.ShowDialog();
            }
        }

        /// <summary>
        /// Filled only by the static constructor and read afterwards.
        /// </summary>
        private static readonly IDictionary<ProjectCommands, DelegateCommand> _commands;
    }
}
