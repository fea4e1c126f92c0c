/*
 * Edits a weekly schedule of six ON/OFF timer pairs per day in a banded grid bound to the "Days"
 * table of dataSet1. The caller must assign translator and then call initData, which adds one row
 * per day through addDay and overwrites that row's defaults with the schedule's values. Every time
 * typed into a timer cell passes through repositoryItemTimeEdit1_ParseEditValue, which rounds it
 * to a quarter hour on a fixed date, so only the time of day carries meaning. Captions are
 * translated when the form is shown. Ok sets the dialog result to OK, and Cancel closes the form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace LanriDor
{
    public partial class TfrmTimerSchedule : Form
    {
        /// <summary>
        /// Supplies every translated caption and day name by numeric key. It must be set before
        /// initData runs or the form is shown, because both dereference it without a null check.
        /// </summary>
        public TTranslator translator;

        public TfrmTimerSchedule()
        {
            // Must run first, because it creates dataSet1, the grid and the buttons that the rest
            // of the class uses.
            InitializeComponent();
            this.Icon = global::LanriDor.Properties.Resources.AplIcon;
        }

        /// <summary>
        /// Fills the grid with seven rows in the order Sunday through Saturday, one per schedule
        /// day. Each row is created by addDay and is already in the table, so BeginEdit/EndEdit
        /// here edit a live row and raise one change per day rather than twelve. Calling this twice
        /// appends another seven rows, because nothing clears the table first.
        /// </summary>
        public void initData(TTimerSchedule schedule)
        {
            // Key 355 names the first row; the following days use 349 to 354 in the order shown.
            DataRow dr=this.addDay(this.translator.getString(355));

            dr.BeginEdit();
            dr["Timer1_ON"] = schedule.sunday.Timer1_ON;
            dr["Timer1_OFF"] = schedule.sunday.Timer1_OFF;
            dr["Timer2_ON"] = schedule.sunday.Timer2_ON;
            dr["Timer2_OFF"] = schedule.sunday.Timer2_OFF;
            dr["Timer3_ON"] = schedule.sunday.Timer3_ON;
            dr["Timer3_OFF"] = schedule.sunday.Timer3_OFF;
            dr["Timer4_ON"] = schedule.sunday.Timer4_ON;
            dr["Timer4_OFF"] = schedule.sunday.Timer4_OFF;
            dr["Timer5_ON"] = schedule.sunday.Timer5_ON;
            dr["Timer5_OFF"] = schedule.sunday.Timer5_OFF;
            dr["Timer6_ON"] = schedule.sunday.Timer6_ON;
            dr["Timer6_OFF"] = schedule.sunday.Timer6_OFF;
            dr.EndEdit();

            dr = this.addDay(this.translator.getString(349));

            dr.BeginEdit();
            dr["Timer1_ON"] = schedule.monday.Timer1_ON;
            dr["Timer1_OFF"] = schedule.monday.Timer1_OFF;
            dr["Timer2_ON"] = schedule.monday.Timer2_ON;
            dr["Timer2_OFF"] = schedule.monday.Timer2_OFF;
            dr["Timer3_ON"] = schedule.monday.Timer3_ON;
            dr["Timer3_OFF"] = schedule.monday.Timer3_OFF;
            dr["Timer4_ON"] = schedule.monday.Timer4_ON;
            dr["Timer4_OFF"] = schedule.monday.Timer4_OFF;
            dr["Timer5_ON"] = schedule.monday.Timer5_ON;
            dr["Timer5_OFF"] = schedule.monday.Timer5_OFF;
            dr["Timer6_ON"] = schedule.monday.Timer6_ON;
            dr["Timer6_OFF"] = schedule.monday.Timer6_OFF;
            dr.EndEdit();

            dr = this.addDay(this.translator.getString(350));

            dr.BeginEdit();
            dr["Timer1_ON"] = schedule.tuesday.Timer1_ON;
            dr["Timer1_OFF"] = schedule.tuesday.Timer1_OFF;
            dr["Timer2_ON"] = schedule.tuesday.Timer2_ON;
            dr["Timer2_OFF"] = schedule.tuesday.Timer2_OFF;
            dr["Timer3_ON"] = schedule.tuesday.Timer3_ON;
            dr["Timer3_OFF"] = schedule.tuesday.Timer3_OFF;
            dr["Timer4_ON"] = schedule.tuesday.Timer4_ON;
            dr["Timer4_OFF"] = schedule.tuesday.Timer4_OFF;
            dr["Timer5_ON"] = schedule.tuesday.Timer5_ON;
            dr["Timer5_OFF"] = schedule.tuesday.Timer5_OFF;
            dr["Timer6_ON"] = schedule.tuesday.Timer6_ON;
            dr["Timer6_OFF"] = schedule.tuesday.Timer6_OFF;
            dr.EndEdit();

            dr = this.addDay(this.translator.getString(351));

            dr.BeginEdit();
            dr["Timer1_ON"] = schedule.wednesday.Timer1_ON;
            dr["Timer1_OFF"] = schedule.wednesday.Timer1_OFF;
            dr["Timer2_ON"] = schedule.wednesday.Timer2_ON;
            dr["Timer2_OFF"] = schedule.wednesday.Timer2_OFF;
            dr["Timer3_ON"] = schedule.wednesday.Timer3_ON;
            dr["Timer3_OFF"] = schedule.wednesday.Timer3_OFF;
            dr["Timer4_ON"] = schedule.wednesday.Timer4_ON;
            dr["Timer4_OFF"] = schedule.wednesday.Timer4_OFF;
            dr["Timer5_ON"] = schedule.wednesday.Timer5_ON;
            dr["Timer5_OFF"] = schedule.wednesday.Timer5_OFF;
            dr["Timer6_ON"] = schedule.wednesday.Timer6_ON;
            dr["Timer6_OFF"] = schedule.wednesday.Timer6_OFF;
            dr.EndEdit();

            dr = this.addDay(this.translator.getString(352));

            dr.BeginEdit();
            dr["Timer1_ON"] = schedule.thursday.Timer1_ON;
            dr["Timer1_OFF"] = schedule.thursday.Timer1_OFF;
            dr["Timer2_ON"] = schedule.thursday.Timer2_ON;
            dr["Timer2_OFF"] = schedule.thursday.Timer2_OFF;
            dr["Timer3_ON"] = schedule.thursday.Timer3_ON;
            dr["Timer3_OFF"] = schedule.thursday.Timer3_OFF;
            dr["Timer4_ON"] = schedule.thursday.Timer4_ON;
            dr["Timer4_OFF"] = schedule.thursday.Timer4_OFF;
            dr["Timer5_ON"] = schedule.thursday.Timer5_ON;
            dr["Timer5_OFF"] = schedule.thursday.Timer5_OFF;
            dr["Timer6_ON"] = schedule.thursday.Timer6_ON;
            dr["Timer6_OFF"] = schedule.thursday.Timer6_OFF;
            dr.EndEdit();

            dr = this.addDay(this.translator.getString(353));

            dr.BeginEdit();
            dr["Timer1_ON"] = schedule.friday.Timer1_ON;
            dr["Timer1_OFF"] = schedule.friday.Timer1_OFF;
            dr["Timer2_ON"] = schedule.friday.Timer2_ON;
            dr["Timer2_OFF"] = schedule.friday.Timer2_OFF;
            dr["Timer3_ON"] = schedule.friday.Timer3_ON;
            dr["Timer3_OFF"] = schedule.friday.Timer3_OFF;
            dr["Timer4_ON"] = schedule.friday.Timer4_ON;
            dr["Timer4_OFF"] = schedule.friday.Timer4_OFF;
            dr["Timer5_ON"] = schedule.friday.Timer5_ON;
            dr["Timer5_OFF"] = schedule.friday.Timer5_OFF;
            dr["Timer6_ON"] = schedule.friday.Timer6_ON;
            dr["Timer6_OFF"] = schedule.friday.Timer6_OFF;
            dr.EndEdit();

            dr = this.addDay(this.translator.getString(354));

            dr.BeginEdit();
            dr["Timer1_ON"] = schedule.saturday.Timer1_ON;
            dr["Timer1_OFF"] = schedule.saturday.Timer1_OFF;
            dr["Timer2_ON"] = schedule.saturday.Timer2_ON;
            dr["Timer2_OFF"] = schedule.saturday.Timer2_OFF;
            dr["Timer3_ON"] = schedule.saturday.Timer3_ON;
            dr["Timer3_OFF"] = schedule.saturday.Timer3_OFF;
            dr["Timer4_ON"] = schedule.saturday.Timer4_ON;
            dr["Timer4_OFF"] = schedule.saturday.Timer4_OFF;
            dr["Timer5_ON"] = schedule.saturday.Timer5_ON;
            dr["Timer5_OFF"] = schedule.saturday.Timer5_OFF;
            dr["Timer6_ON"] = schedule.saturday.Timer6_ON;
            dr["Timer6_OFF"] = schedule.saturday.Timer6_OFF;
            dr.EndEdit();
        }

        /// <summary>
        /// Creates a row for dayName, sets all twelve timer cells to midnight on the same fixed
        /// date that the parser uses, adds the row to "Days" and returns it. Because every cell has
        /// a DateTime value, a row never holds a null timer, even if the caller assigns nothing
        /// afterwards.
        /// </summary>
        private DataRow addDay(string dayName)
        {
            DataRow dr = this.dataSet1.Tables["Days"].NewRow();

            dr["DayName"] = dayName;

            dr["Timer1_ON"] = new DateTime(1976, 1, 1, 0, 0, 0);
            dr["Timer1_OFF"] = new DateTime(1976, 1, 1, 0, 0, 0);;
            dr["Timer2_ON"] = new DateTime(1976, 1, 1, 0, 0, 0);;
            dr["Timer2_OFF"] = new DateTime(1976, 1, 1, 0, 0, 0);
            dr["Timer3_ON"] = new DateTime(1976, 1, 1, 0, 0, 0);;
            dr["Timer3_OFF"] = new DateTime(1976, 1, 1, 0, 0, 0);;
            dr["Timer4_ON"] = new DateTime(1976, 1, 1, 0, 0, 0);;
            dr["Timer4_OFF"] = new DateTime(1976, 1, 1, 0, 0, 0);;
            dr["Timer5_ON"] = new DateTime(1976, 1, 1, 0, 0, 0);;
            dr["Timer5_OFF"] = new DateTime(1976, 1, 1, 0, 0, 0);;
            dr["Timer6_ON"] = new DateTime(1976, 1, 1, 0, 0, 0);;
            dr["Timer6_OFF"] = new DateTime(1976, 1, 1, 0, 0, 0);;

            // The row is added before it is returned, so later edits by initData change a row the
            // grid already shows.
            this.dataSet1.Tables["Days"].Rows.Add(dr);

            return dr;
        }

        private void TfrmTimerSchedule_Load(object sender, EventArgs e)
        {

        }


        private void repositoryItemTimeEdit1_EditValueChanged(object sender, EventArgs e)
        {
            

        }

        /// <summary>
        /// Rounds an entered time to the nearest quarter hour. Minutes 0–7 become :00, 8–22 become
        /// :15, 23–37 become :30 and 38–52 become :45. Minutes 53–59 roll over to the next hour at
        /// :00. For example, 10:52 becomes 10:45, 10:53 becomes 11:00 and 7:08 becomes 7:15. The
        /// cast assumes the editor hands over a DateTime value.
        /// </summary>
        private void repositoryItemTimeEdit1_ParseEditValue(object sender, DevExpress.XtraEditors.Controls.ConvertEditValueEventArgs e)
        {
            DateTime d = (DateTime)e.Value;

            int min = d.Minute;
            int hour=d.Hour;

            // Minutes that already fall on a quarter skip the rounding, but they still pass
            // through the rebuild below, which drops seconds and the date.
            if ((d.Minute != 0) && (d.Minute != 15) && (d.Minute != 30) && (d.Minute != 45))
            {
                if (d.Minute < 8)
                {
                    min = 0;
                }
                else if (d.Minute < 23)
                {
                    min = 15;
                }
                else if (d.Minute < 38)
                {
                    min = 30;
                }
                else if (d.Minute < 53)
                {
                    min = 45;
                }
                else
                {
                    min = 0;
                    // Rolling over from hour 23 would need hour 24, which DateTime rejects. So
                    // 23:53–23:59 are pulled back to 23:45 instead, and the value stays on the
                    // same day.
                    if (d.Hour < 23)
                    {
                        hour = d.Hour + 1;
                    }
                    else
                    {
                        // In hour 23 the time stays within the day at 23:45.
                        min = 45;
                    }
                }
                
            }

            // Rebuilding on the fixed date with zero seconds makes every stored value differ only
            // in hour and minute, matching the defaults written by addDay.
            e.Value = new DateTime(1976, 1, 1, hour, min, 0);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // On a form shown with ShowDialog, setting DialogResult closes it and returns OK to
            // the caller. The edited rows remain readable in the public dataSet1.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The designer gives this button DialogResult.Cancel, so a modal caller receives
            // Cancel here, just as it would from closing the window.
            this.Close();
        }

        /// <summary>
        /// Replaces the designer's English captions with translated text. This runs on Shown, after
        /// Load, so translator must already be assigned by then.
        /// </summary>
        private void TfrmTimerSchedule_Shown(object sender, EventArgs e)
        {
            this.Text = this.translator.getString(341);

            this.btnOk.Text = this.translator.getString(3);
            this.btnCancel.Text = this.translator.getString(4);

            // Each band reuses one translated word (key 356) and appends its timer number, giving
            // for example "Timer 3".
            this.gridBandTimer1.Caption = this.translator.getString(356) + " 1";
            this.gridBandTimer2.Caption = this.translator.getString(356) + " 2";
            this.gridBandTimer3.Caption = this.translator.getString(356) + " 3";
            this.gridBandTimer4.Caption = this.translator.getString(356) + " 4";
            this.gridBandTimer5.Caption = this.translator.getString(356) + " 5";
            this.gridBandTimer6.Caption = this.translator.getString(356) + " 6";

            this.colDayName.Caption = this.translator.getString(357);

            // Key 359 labels all six OFF columns and key 358 labels all six ON columns, so these
            // captions are identical across the bands.
            this.coltimer1_OFF.Caption = this.translator.getString(359);
            this.coltimer2_OFF.Caption = this.translator.getString(359);
            this.coltimer3_OFF.Caption = this.translator.getString(359);
            this.coltimer4_OFF.Caption = this.translator.getString(359);
            this.coltimer5_OFF.Caption = this.translator.getString(359);
            this.coltimer6_OFF.Caption = this.translator.getString(359);

            this.coltimer1_ON.Caption = this.translator.getString(358);
            this.coltimer2_ON.Caption = this.translator.getString(358);
            this.coltimer3_ON.Caption = this.translator.getString(358);
            this.coltimer4_ON.Caption = this.translator.getString(358);
            this.coltimer5_ON.Caption = this.translator.getString(358);
            this.coltimer6_ON.Caption = this.translator.getString(358);
        }
    }
}
