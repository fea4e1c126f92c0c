/*
 * Loads the global settings from TIndicationSettings and TDeclarations into the dialog's controls
 * when the form loads, and writes them back only when Ok is pressed. The constructor translates
 * the captions and fills the currency list before Load runs, so Load can select the stored
 * currency from that list. The logo path is checked against the file system through _errorHandler
 * whenever it changes, and any error recorded there stops Ok from saving. A change in the language
 * combo only sets a flag; on Ok that flag causes the language config to be rewritten and a message
 * to be shown.
 */
using DevExpress.XtraEditors;
using LanguageSelector;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LanriDor.Classes;
using LanriDor.Components;

namespace LanriDor
{
    public partial class TfrmOptions : Form
    {
        #region Fields

        /// <summary>
        /// Supplies the translator for SetText and the current language name that Load shows in
        /// cbLanguage.
        /// </summary>
        private TSApplication talvatoApp;

        /// <summary>
        /// LCIDs that IsCustomCultureId and IsLocalInvariantId test for, so that custom and
        /// invariant cultures are left out of the currency list.
        /// </summary>
        const int LOCALE_CUSTOM_DEFAULT = 3072;
        const int LOCALE_CUSTOM_UNSPECIFIED = 4096;
        const int LOCALE_INVARIANT = 127;
        #endregion

        #region Properties
        /// <summary>
        /// Set by cbLanguage's SelectedValueChanged and read by btnOk_Click; nothing in this class
        /// resets it.
        /// </summary>
        private bool isLanguageChanged { get; set; }
        /// <summary>
        /// Holds per-control errors; HasErrors is checked before anything is saved.
        /// </summary>
        private readonly ErrorHandler _errorHandler = new ErrorHandler();
        #endregion

        #region constructor
        /// <summary>
        /// InitializeComponent must run first, because SetText and the currency DataSource both use
        /// the controls it creates. With an empty DisplayMember, the combo shows each CurrencyInfo
        /// through ToString.
        /// </summary>
        public TfrmOptions(TSApplication talvatoApp)
        {
            this.talvatoApp = talvatoApp;
            InitializeComponent();
            Icon = Properties.Resources.AplIcon;

            SetText();
            cboCurrency.DataSource = GetCurrencyList();
            cboCurrency.DisplayMember = string.Empty;
        }
        #endregion

        #region method
        private void TfrmOptions_Load(object sender, EventArgs e)
        {
            // Maps two flags onto three radios: EU true with EN false gives Imperial, both false
            // gives SI, and EN true with EU false gives EN12735-1. If both are true, no radio is
            // checked.
            if (TIndicationSettings.EU_Pipe_Sizes && !TIndicationSettings.EN12735_1_Pipe_Sizes)
            { rdImperialUnits.Checked = true; }

            else if (!TIndicationSettings.EU_Pipe_Sizes && !TIndicationSettings.EN12735_1_Pipe_Sizes)
            { rdSIUnits.Checked = true; }

            else if (!TIndicationSettings.EU_Pipe_Sizes && TIndicationSettings.EN12735_1_Pipe_Sizes)
            { rdEN12735_1.Checked = true; }

            tbPrintImagePath.Text = TDeclarations.PrintImagePath;

            includeLorvolinLogoCheckBox.Checked = TIndicationSettings.IncludeLorvolinLogo;
            // One chained assignment sets the checkbox and enables the interval box from the same
            // flag. The stored interval must lie within the designer's range of 1 to 15, or
            // NumericUpDown throws when Value is set.
            autoSaveNumericUpDown.Enabled = autoSaveEnabledCheckBox.Checked = TIndicationSettings.AutoSaveEnabled;
            autoSaveNumericUpDown.Value = TIndicationSettings.AutoSaveInternal;

            // Any value other than 220 or 230 shows as 240 V; a stored 0, for example, selects
            // rd240v. The three-phase block below falls back to 415 V in the same way.
            if (TIndicationSettings.singlePhase == 220)
            { rd220v.Checked = true; }
            else if (TIndicationSettings.singlePhase == 230)
            { rd230v.Checked = true; }
            else
            { rd240v.Checked = true; }

            if (TIndicationSettings.threePhase == 380)
            { rd380v.Checked = true; }
            else if (TIndicationSettings.threePhase == 400)
            { rd400v.Checked = true; }
            else
            { rd415v.Checked = true; }

            // The item list is rebuilt from LanguageHelper each time the form loads.
            cbLanguage.Properties.Items.Clear();
            foreach (LocalizationLanguage language in LanguageHelper.GetLanguages())
            {
                // Undefined is never offered as a language.
                if (language != LocalizationLanguage.Undefined)
                {
                    cbLanguage.Properties.Items.Add(language);
                }
            }
            cbLanguage.Text = talvatoApp.currentLanguage;

            lbSoftwareVersion.Text = CompanyRelatedConstants.GetSoftwareVersion(4, false);
            // An asterisk after the version marks that LimitCapacityRatioRange is on.
            if (TSApplication.Instance.LimitCapacityRatioRange)
                lbSoftwareVersion.Text += "*";

            // IndexOf returns -1 if the stored currency is not in the list, and SelectedIndex -1
            // leaves nothing selected.
            cboCurrency.SelectedIndex = cboCurrency.Items.IndexOf(TIndicationSettings.CurrencyInfo);

            // Checks the stored path as soon as the form opens, so a logo file that no longer
            // exists is flagged before Ok is pressed.
            ValidateTextEdit(tbPrintImagePath);
        }

        //set text as language changed.
        private void SetText()
        {
            // The numbers are ids of translated strings.
            groupBox4.Text = TSApplication.Instance.translateString(1500);
            includeLorvolinLogoCheckBox.Text = TSApplication.Instance.translateString(1069);
            autoSaveEnabledCheckBox.Text = TSApplication.Instance.translateString(468);
            autoSaveIntervalLabel.Text = TSApplication.Instance.translateString(1501) + ":";
            lbMinutes.Text = TSApplication.Instance.translateString(1533);
            tabDisplay.Text = talvatoApp.translator.getString(360);
            tabGeneral.Text = talvatoApp.translator.getString(361);

            btnCancel.SetTextWithAutoEllipsis(talvatoApp.translator.getString(4));
            btnOk.SetTextWithAutoEllipsis(talvatoApp.translator.getString(3));
            Text = talvatoApp.translator.getString(102);
            btnBrowse.SetTextWithAutoEllipsis(talvatoApp.translator.getString(230));
            lbPrint.Text = talvatoApp.translator.getString(362);
            rdImperialUnits.Text = talvatoApp.translator.getString(363);
            rdSIUnits.Text = talvatoApp.translator.getString(746);
            lbLanguage.Text = talvatoApp.translator.getString(775);
            group240.Text = talvatoApp.translator.getString(581);
            group415.Text = talvatoApp.translator.getString(582);
            groupPipeDiametrs.Text = talvatoApp.translator.getString(745);
            lbCurrency.Text = $"{talvatoApp.translateString(1740)} :";
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Returns without setting DialogResult, so the dialog stays open until the logo path
            // error is cleared.
            if (_errorHandler.HasErrors)
            {
                return;
            }


            // Reverses the mapping in TfrmOptions_Load. If no radio is checked, both flags keep
            // their current values.
            if (rdImperialUnits.Checked)
            {
                TIndicationSettings.EU_Pipe_Sizes = true;
                TIndicationSettings.EN12735_1_Pipe_Sizes = false;
            }
            else if (rdSIUnits.Checked)
            {
                TIndicationSettings.EU_Pipe_Sizes = false;
                TIndicationSettings.EN12735_1_Pipe_Sizes = false;
            }
            else if (rdEN12735_1.Checked)
            {
                TIndicationSettings.EU_Pipe_Sizes = false;
                TIndicationSettings.EN12735_1_Pipe_Sizes = true;
            }

            TDeclarations.PrintImagePath = tbPrintImagePath.Text;

            TIndicationSettings.IncludeLorvolinLogo = includeLorvolinLogoCheckBox.Checked;
            TIndicationSettings.AutoSaveEnabled = autoSaveEnabledCheckBox.Checked;
            TIndicationSettings.AutoSaveInternal = (int)autoSaveNumericUpDown.Value;
            TIndicationSettings.CurrencyInfo = (Vrf.Core.CurrencyInfo)cboCurrency.SelectedItem;

            // Single-phase falls back to 240 when neither 220 nor 230 is checked. Three-phase
            // keeps its stored value if no radio is checked.
            if (rd220v.Checked)
            { TIndicationSettings.singlePhase = 220; }
            else if (rd230v.Checked)
            { TIndicationSettings.singlePhase = 230; }
            else
            { TIndicationSettings.singlePhase = 240; }

            if (rd380v.Checked)
            { TIndicationSettings.threePhase = 380; }
            else if (rd400v.Checked)
            { TIndicationSettings.threePhase = 400; }
            else if (rd415v.Checked)
            { TIndicationSettings.threePhase = 415; }

            // Runs after every field has been assigned, so the file holds the new values.
            Persistence.SaveLoadHelper.SaveSettingsToFile();

            // The language is not switched on the running form; only the config file is rewritten
            // and the user is told.
            if (isLanguageChanged)
            {
                var language = (LocalizationLanguage)cbLanguage.SelectedItem;
                FileHelper.ChangeLanguageConfig(CompanyRelatedConstants.InternalFilesDirectory, language, TSApplication.Instance.CountryID);
                MessageBox.Show(talvatoApp.translator.getString(776), talvatoApp.translator.getString(7), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            // Setting DialogResult closes the modal dialog.
            DialogResult = DialogResult.OK;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // Each filter entry is a display text and its patterns, separated by '|'.
            var dlg = new OpenFileDialog
            {
                Filter =
                    "All supportable files|*.jpg;*.jpeg;*.jpe;*.bmp;" +
                    "|JPEG (*.jpg, *.jpeg, *.jpe)|*.jpg;*.jpeg;*.jpe;" +
                    "|BMP (*.bmp)|*.bmp;",
            };

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                tbPrintImagePath.Text = dlg.FileName;
                dlg.Dispose();
            }
            // Runs whether or not a file was picked, so the error mark always matches the current
            // text.
            ValidateTextEdit(tbPrintImagePath);

        }

        private void cbLanguage_SelectedValueChanged(object sender, EventArgs e)
        {
            isLanguageChanged = true;
        }

        private void groupsflowLayoutPanel_Resize(object sender, EventArgs e)
        {
            Control panel = sender as Control;

            // When the panel is at least as wide as the tab page, the panel is shrunk by 10, the
            // tab control is set 30 wider than the panel, and the form 10 wider than that.
            // Example: a panel 560 wide becomes 550, tabSettings becomes 580 and the form 590.
            if (panel.Width >= tabDisplay.Width)
            {
                tabSettings.Width = (panel.Width = panel.Width - 10) + 30;
                Width = tabSettings.Width + 10;
            }
        }
        private void AutoSaveEnabledCheckBoxCheckedChanged(object sender, EventArgs e)
        {
            autoSaveNumericUpDown.Enabled = autoSaveEnabledCheckBox.Checked;
        }

        private IList<Vrf.Core.CurrencyInfo> GetCurrencyList()
        {
            // Keeps specific cultures whose LCID passes AllowedCultureId. A culture whose
            // CurrencyInfo cannot be built is logged and skipped.
            var cultures = System.Globalization.CultureInfo.GetCultures(System.Globalization.CultureTypes.AllCultures)
                                                            .Where(c => !c.IsNeutralCulture && AllowedCultureId(c.LCID))
                                                            .ToList();

            var currenciesInfo = new List<Vrf.Core.CurrencyInfo>();

            foreach (var item in cultures)
            {
                try
                {
                    var currency = new Vrf.Core.CurrencyInfo(item.LCID) { IsoOutput = TSApplication.Instance.TALVATOData.RegionSpecificValues.CurrencySymbolIsoOutput};

                    currenciesInfo.Add(currency);
                }
                catch(Exception ex)
                {
                    Logger.Log(ex);
                }
            }

            // Sorts by English currency name, then keeps the first entry per ISO symbol and then
            // the first per English name. Example: several cultures using EUR produce one entry.
            return currenciesInfo
                .OrderBy(currency => currency.RegionInfo.CurrencyEnglishName)
                .GroupBy(currency => currency.RegionInfo.ISOCurrencySymbol)
                .Select(currencies => currencies.First())
                .GroupBy(currency => currency.RegionInfo.CurrencyEnglishName)
                .Select(currencies => currencies.First())
                .ToList();
        }

        bool AllowedCultureId(int cultureId)
        {
            // Rejects the invariant LCID, custom LCIDs, and any LCID whose sublanguage bits are
            // zero.
            return !IsLocalInvariantId(cultureId) && !IsCustomCultureId(cultureId) && GetSubLangID(cultureId) != 0;
        }

        bool IsCustomCultureId(int cultureId)
        {
            if (cultureId == LOCALE_CUSTOM_DEFAULT || cultureId == LOCALE_CUSTOM_UNSPECIFIED)
            { return true; }
            return false;
        }

        bool IsLocalInvariantId(int cultureId)
        {
            return cultureId == LOCALE_INVARIANT;
        }

        int GetSubLangID(int cultureId)
        {
            // Bits 10 to 15 of an LCID hold the sublanguage. Example: 1033 >> 10 is 1, and 1 & 63
            // is 1; for 127 the result is 0.
            return (cultureId >> 10) & 63;
        }

        private void tbPrintImagePath_Validated(object sender, EventArgs e)
        {
            ValidateTextEdit(tbPrintImagePath);
        }

        private void ValidateTextEdit(TextEdit textEdit)
        {
            // Clears the previous error first, then sets error 1775 only for a non-empty path that
            // names no existing file. An empty path counts as valid.
            _errorHandler.SetControlError(textEdit, null, true);
            if (!string.IsNullOrEmpty(textEdit.Text) &&
                !File.Exists(textEdit.Text))
            {
                _errorHandler.SetControlError(textEdit, 1775);
            }
        }
        #endregion
    }

}
