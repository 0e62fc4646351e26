/*
 * Keeps two views of one ImageProperties object in step: a Simple tab of check boxes, radio
 * buttons and text boxes, and an Advanced tab whose PropertyGrid is bound to the same object. A
 * grid edit calls refreshPropsWindow with Advanced, which copies the object's values into the
 * simple controls. A simple-control change calls it with Simple, which copies the control values
 * into the object. The shared lastActionBy field is set to System while values are being copied,
 * so the change events those copies raise return at once instead of copying back the other way.
 * After each copy the control raises propertyItemUpdated and, if reporting is on,
 * reportsStatusUpdates; SelectedObject must be set before start or any handler runs, because the
 * copy methods dereference imageObject.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;


using MIA.Classes;



namespace MIA.UserControls
{
    public partial class ImageObjectPropertyGrid : UserControl
    {
        /// <summary>
        /// Prefix for the messages placed in ReportItem entries, so each entry can be traced to
        /// this control.
        /// </summary>
        private const String THIS_FILENAME = "ImageObjectPropertyGrid.cs";



        #region PublicMemVars

        /// <summary>
        /// The single object both views edit; the setter of SelectedObject also hands this same
        /// reference to the grid.
        /// </summary>
        private ImageProperties imageObject;
        bool DEBUG;
        /// <summary>
        /// 0 means the Simple tab and 1 the Advanced tab, matching tabControl1.SelectedIndex.
        /// </summary>
        int selectedTab;
        /// <summary>
        /// Status log, newest entry first because addStatusChange uses AddFirst; the whole list is
        /// passed to reportsStatusUpdates subscribers each time.
        /// </summary>
        public LinkedList<ReportItem> reportItems;
        /// <summary>
        /// Re-entry guard: while it is System, refreshPropsWindow ignores the change events raised
        /// by the copy methods.
        /// </summary>
        private LastActionBy lastActionBy;
        #endregion


        #region PrivateMemVars
        /// <summary>
        /// When false, addStatusChange discards entries and refreshPropsWindow skips raising
        /// reportsStatusUpdates.
        /// </summary>
        private bool reportsStatus;
        public delegate void PropertyItemUpdated(object sender, String msg);
        private PropertyItemUpdated onPropertyItemUpdated = null;
        /// <summary>
        /// Custom add and remove accessors combine or remove handlers under a lock on this
        /// instance; refreshPropsWindow checks the backing delegate for null before raising it.
        /// </summary>
        public event PropertyItemUpdated propertyItemUpdated
        {
            add { lock (this) onPropertyItemUpdated = (PropertyItemUpdated)Delegate.Combine(onPropertyItemUpdated, value); }
            remove { lock (this) onPropertyItemUpdated = (PropertyItemUpdated)Delegate.Remove(onPropertyItemUpdated, value); }
        }
        /// <summary>
        /// addStatusChange and refreshPropsWindow invoke this backing delegate with no null check
        /// whenever ReportsStatus is true, so a subscriber has to be attached before ReportsStatus
        /// is switched on.
        /// </summary>
        public delegate void ReportsStatusUpdates(object sender, Object reportItemsLinkedList);
        private ReportsStatusUpdates onReportsStatusUpdates = null;
        public event ReportsStatusUpdates reportsStatusUpdates
        {
            add { lock (this) onReportsStatusUpdates = (ReportsStatusUpdates)Delegate.Combine(onReportsStatusUpdates, value); }
            remove { lock (this) onReportsStatusUpdates = (ReportsStatusUpdates)Delegate.Remove(onReportsStatusUpdates, value); }
        }
        public delegate void TabChanged(object sender, int tab);
        private TabChanged onTabChanged = null;
        /// <summary>
        /// Raised with the new tab index from tabControl1_SelectedIndexChanged.
        /// </summary>
        public event TabChanged tabChanged
        {
            add { lock (this) onTabChanged = (TabChanged)Delegate.Combine(onTabChanged, value); }
            remove { lock (this) onTabChanged = (TabChanged)Delegate.Remove(onTabChanged, value); }
        }
        /// <summary>
        /// Starts with user actions allowed through the guard, an empty log, reporting off and the
        /// Simple tab index.
        /// </summary>
        public ImageObjectPropertyGrid()
        {
            InitializeComponent();
            lastActionBy = LastActionBy.User;
            reportItems = new LinkedList<ReportItem>();
            reportsStatus = false;
            selectedTab = 0;

        }
        private bool showprintingtab;
        public Boolean ShowPrintingTab
        {
            get { return showprintingtab; }
            set { showprintingtab = value; }
        }
        public bool ReportsStatus
        {
            get { return reportsStatus; }
            set { reportsStatus = value; }
        }
        #endregion

        /// <summary>
        /// Fills the simple controls from the current object; call it after SelectedObject is set,
        /// since that setter only rebinds the grid.
        /// </summary>
        public void start()
        {
            readAllAdvancedIntoSimpleUI();
        }


        #region SelectObject

        [Description(""), Category("ObjectSelection")]
        public ImageProperties SelectedObject
        {
            get
            {
                return imageObject;
            }
            // Rebinds the grid to the new object but leaves the simple controls showing the old
            // values until start runs or a grid edit copies them across.
            set
            {
                imageObject = value;
                props.SelectedObject = imageObject;
            }
        }
        #endregion
        #region Updates To PropertyVals

        /// <summary>
        /// Method that refreshes the entire UI element.
        /// </summary>
        private void refreshPropsWindow(UpdateImageObjectFrom from, LastActionBy last)
        {

            // The copy methods set lastActionBy to System, and every control write they make
            // raises a handler that passes that value here; returning stops a Simple copy from
            // triggering an Advanced copy and so on in a loop.
            if (last == LastActionBy.System)
            {
                return;
            }
            // Logged before the copy so the entry records which kind of action started it; the
            // first field is left empty here.
            addStatusChange(new ReportItem("", THIS_FILENAME + ":LastActionBy->" + last.ToString() , ReportItemType.Action, DateTime.Now, "refreshPropsWindow(UpdateImageObjectFrom, LastActionBy)"));
            // Advanced means the object changed, so controls are updated from it; Simple means a
            // control changed, so the object is updated from the controls.
            if (from == UpdateImageObjectFrom.Advanced)
            {
                readAllAdvancedIntoSimpleUI();
            }
            else if (from == UpdateImageObjectFrom.Simple)
            {
                readAllSimpleIntoAdvancedUI();
            }

            // Makes the grid redraw with the values just written into the shared object.
            props.Refresh();
            if (onPropertyItemUpdated != null)
            {
                onPropertyItemUpdated(this, "Values updated");
            }
            // Sends the whole log even when addStatusChange already sent it during the same
            // refresh, so subscribers may receive the list more than once per change.
            if (ReportsStatus)
            {
                onReportsStatusUpdates(this, reportItems);
            }
            // Stores the caller's value; because System returned early above, this never stores
            // System.
            lastActionBy = last;
        }

       public override void Refresh()
        {
            base.Refresh();
        }
        /// <summary>
        /// Any grid edit copies the object's values into the simple controls.
        /// </summary>
        private void props_PropertyValueChanged(object s, System.Windows.Forms.PropertyValueChangedEventArgs e)
        {
            refreshPropsWindow(UpdateImageObjectFrom.Advanced, lastActionBy);
        }

        
        /// <summary>
        /// lastActionBy is set to System before the theme changes the object, and the refresh below
        /// is passed User explicitly so the guard lets it through and the simple controls get
        /// reloaded from the themed values; the method returns true in every case.
        /// </summary>
        public bool setTheme(ImageTheme theme)
        {
            updateLastAction(LastActionBy.System);
            MIA.Classes.ImageThemes thm = new ImageThemes();
            thm.SetTheme(imageObject, theme);
            props.Refresh();
            refreshPropsWindow(UpdateImageObjectFrom.Advanced, LastActionBy.User);
            // Logged after the refresh; the first field is the minute part of the current time of
            // day, so it ranges 0 to 59.
            addStatusChange(new ReportItem(DateTime.Now.TimeOfDay.Minutes+"", THIS_FILENAME +":Theme Applied->" + theme.ToString(), ReportItemType.Action, DateTime.Now, "setTheme(Theme)"));
            return true;
        }

        #endregion

        #region ReportsRegion

        /// <summary>
        /// Adds the entry at the head of the log and raises reportsStatusUpdates only when
        /// ReportsStatus is true; otherwise the entry is dropped.
        /// </summary>
        private void addStatusChange(ReportItem ri)
        {
            if (ReportsStatus)
            {
                reportItems.AddFirst(ri);
                onReportsStatusUpdates(this, reportItems);
            }
        }
        /// <summary>
        /// Lets an owner set System so later control events are ignored, or User to allow them
        /// again.
        /// </summary>
        public void updateLastAction(LastActionBy last)
        {
            lastActionBy = last;
        }
        #endregion

        #region ReadAndWrite

        /// <summary>
        /// Writes control values into the object; these steps set object properties rather than
        /// controls, so they raise no control events, and the guard is restored to User before the
        /// grid is redrawn.
        /// </summary>
        public void readAllSimpleIntoAdvancedUI()
        {
            lastActionBy = LastActionBy.System;
            setAdvancedUIValuesQuality();
            setAdvancedUIValuesWatermark();
            setAdvancedUIValuesEffect();
            setAdvancedUIValuesResize();
            lastActionBy = LastActionBy.User;
            props.Refresh();
        }
        /// <summary>
        /// Writes object values into the controls; each write can raise a CheckedChanged or
        /// TextChanged handler, which the System setting causes refreshPropsWindow to ignore.
        /// </summary>
        public void readAllAdvancedIntoSimpleUI()
        {
            lastActionBy = LastActionBy.System;
            setSimpleUIValuesWatermark();
            setSimpleUIValuesResize();
            setSimpleUIValuesQuality();
            setSimpleUIValuesEffect();
            lastActionBy = LastActionBy.User;
            props.Refresh();
        }
        /// <summary>
        /// int.TryParse leaves 0 on failure, so an empty box, "abc" or "12.5" all store 0 rather
        /// than throwing.
        /// </summary>
        private void setAdvancedUIValuesResize()
        {
            imageObject.Resize = ImageObjectReader.readBoolToYesNo(chkResize.Checked);
            imageObject.ResizeAndKeepAspectRatio = ImageObjectReader.readBoolToYesNo(chkResizeMaintain.Checked);
            int p = 0;
            int.TryParse(txtPercentage.Text, out p);
            imageObject.ResizePercentage = p;

            int height = 0;
            int.TryParse(txtHeight.Text, out height);
            imageObject.Height = height;

            int width = 0;
            int.TryParse(txtWidth.Text, out width);
            imageObject.Width = width;

            // If none of the three radio buttons is checked, ResizeBy keeps its previous value.
            if (radWidth.Checked)
            {
                imageObject.ResizeBy = ResizeBy.Width;
            }
            else if (radHeight.Checked)
            {
                imageObject.ResizeBy = ResizeBy.Height;
            }
            else if (radResizePercentage.Checked)
            {
                imageObject.ResizeBy = ResizeBy.Percentage;
            }
            // Logged on every call, whether or not the parse succeeded.
            this.addStatusChange(new ReportItem(DateTime.Now.TimeOfDay.Minutes+"", THIS_FILENAME + ":TryParse(txtPercentage.text)", ReportItemType.Event, DateTime.Now, "setAdvancedUIValuesResize()"));
        }
        /// <summary>
        /// ResizeBy values other than the three handled here leave the radio buttons as they were.
        /// </summary>
        private void setSimpleUIValuesResize()
        {
            this.chkResize.Checked = MIA.Classes.ImageObjectReader.ReadYNtoBool(imageObject.Resize);
            this.chkResizeMaintain.Checked = MIA.Classes.ImageObjectReader.ReadYNtoBool(imageObject.ResizeAndKeepAspectRatio);
            // Numbers are shown as plain text, so a height of 0 appears as "0" rather than the
            // box's watermark hint.
            this.txtHeight.Text = "" + imageObject.Height;
            this.txtWidth.Text = "" + imageObject.Width;
            this.txtPercentage.Text = "" + imageObject.ResizePercentage;

            if (imageObject.ResizeBy == ResizeBy.Percentage)
            {
                radResizePercentage.Checked = true;
            }
            else if (imageObject.ResizeBy == ResizeBy.Height)
            {
                radHeight.Checked = true;
            }
            else if (imageObject.ResizeBy == ResizeBy.Width)
            {
                radWidth.Checked = true;
            }

        }
        /// <summary>
        /// Checks the radio buttons in a fixed order and stops at the first checked one; with none
        /// checked the effect is left unchanged.
        /// </summary>
        private void setAdvancedUIValuesEffect()
        {
            if (radEffectGray.Checked)
            {
                imageObject.Effect = ImageEffect.GrayScale;
            }
            else if (radEffectBW.Checked)
            {
                imageObject.Effect = ImageEffect.BlackWhite;
            }
            else if (radEffectSepia.Checked)
            {
                imageObject.Effect = ImageEffect.Sepia;
            }
            else if (radEffectNormal.Checked)
            {
                imageObject.Effect = ImageEffect.Normal;
            }
        }
        /// <summary>
        /// Reverse of setAdvancedUIValuesEffect; an effect value not listed here leaves the radio
        /// buttons unchanged.
        /// </summary>
        private void setSimpleUIValuesEffect()
        {
            if (imageObject.Effect == ImageEffect.GrayScale)
            {
                radEffectGray.Checked = true;
            }
            else if (imageObject.Effect == ImageEffect.BlackWhite)
            {
                radEffectBW.Checked = true;
            }
            else if (imageObject.Effect == ImageEffect.Sepia)
            {
                radEffectSepia.Checked = true;
            }
            else if (imageObject.Effect == ImageEffect.Normal)
            {
                radEffectNormal.Checked = true;
            }


        }
        /// <summary>
        /// Copies every watermark control into the object, with Diagonal taking precedence over
        /// Center for the centering flag.
        /// </summary>
        private void setAdvancedUIValuesWatermark()
        {
            imageObject.WatermarkText = txtWatermark.Text;
            imageObject.WatermarkTextCentered = ImageObjectReader.readBoolToYesNo(chkCenterWatermark.Checked);
            imageObject.AddWatermarkText = ImageObjectReader.readBoolToYesNo(chkWatermarkImages.Checked);
            //apply subtle prefernece
            imageObject.WatermarkTextSubtle = ImageObjectReader.readBoolToYesNo(chkSubtleWM.Checked);
            imageObject.WatermarkTextFloodFilled = ImageObjectReader.readBoolToYesNo(chkFlood.Checked);
            imageObject.WatermarkTextFloodFilledOffset = ImageObjectReader.readBoolToYesNo(chkFillOffset.Checked);
            
            imageObject.WatermarkTextAngleX1Y2 = ImageObjectReader.readBoolToYesNo(chkX1Y2.Checked);

            // Diagonal forces centering to Yes even when Center in Image is unchecked, and resets
            // both angle adjustments to 0.
            if (chkWatermarkDiag.Checked)
            {
                imageObject.WatermarkTextAngleEnabled = YesNo.Yes;
                imageObject.WatermarkTextCentered = YesNo.Yes;
                imageObject.WatermarkTextAngleAdjust_X = 0;
                imageObject.WatermarkTextAngleAdjust_Y = 0;
            }
            else
            {
                // Both angle adjustments are reset to 0 in this branch as well, so any value typed
                // into them in the grid is overwritten on each simple-side copy.
                imageObject.WatermarkTextAngleAdjust_X = 0;
                imageObject.WatermarkTextAngleAdjust_Y = 0;
                imageObject.WatermarkTextAngleEnabled = YesNo.No;
                if (!chkCenterWatermark.Checked)
                {
                    imageObject.WatermarkTextCentered = YesNo.No;
                }
            }



            imageObject.WatermarkTextSubtle = ImageObjectReader.readBoolToYesNo(chkSubtleWM.Checked);

            // Only two styles can come from the simple view: Mist when checked, LightBurn
            // otherwise, so any other style chosen in the grid is replaced by LightBurn on the
            // next simple-side copy.
            if (chkMist.Checked)
            {
                imageObject.WatermarkTextStyle = WatermarkStyle.Mist;
            }
            else
            {
                imageObject.WatermarkTextStyle = WatermarkStyle.LightBurn;
            }
        }
        /// <summary>
        /// The Best radio button maps to Quality.Max; with no radio button checked the quality is
        /// left unchanged.
        /// </summary>
        private void setAdvancedUIValuesQuality()
        {
            if (radQualBest.Checked)
            {
                imageObject.ImageQuality = MIA.Classes.Quality.Max;
            }
            else if (radQualLow.Checked)
            {
                imageObject.ImageQuality = MIA.Classes.Quality.Low;
            }
            else if (radQualHigh.Checked)
            {
                imageObject.ImageQuality = MIA.Classes.Quality.High;
            }
            else if (radQualMed.Checked)
            {
                imageObject.ImageQuality = MIA.Classes.Quality.Medium;
            }
        }

        /// <summary>
        /// Checks the radio button for the stored quality; a value other than these four leaves
        /// them unchanged.
        /// </summary>
        private void setSimpleUIValuesQuality()
        {
            if (imageObject.ImageQuality == MIA.Classes.Quality.Max)
            {
                radQualBest.Checked = true;
            }
            else if (imageObject.ImageQuality == MIA.Classes.Quality.Low)
            {
                radQualLow.Checked = true;
            }
            else if (imageObject.ImageQuality == MIA.Classes.Quality.Medium)
            {
                radQualMed.Checked = true;
            }
            else if (imageObject.ImageQuality == MIA.Classes.Quality.High)
            {
                radQualHigh.Checked = true;
            }


        }
        /// <summary>
        /// Copies every watermark field from the object into the controls; the change events these
        /// writes raise are ignored because lastActionBy is System here.
        /// </summary>
        private void setSimpleUIValuesWatermark()
        {
            chkCenterWatermark.Checked = MIA.Classes.ImageObjectReader.ReadYNtoBool(imageObject.WatermarkTextCentered);
            chkWatermarkImages.Checked = MIA.Classes.ImageObjectReader.ReadYNtoBool(imageObject.AddWatermarkText);
            txtWatermark.Text = imageObject.WatermarkText;

            chkSubtleWM.Checked = MIA.Classes.ImageObjectReader.ReadYNtoBool(imageObject.WatermarkTextSubtle);
            chkFlood.Checked = MIA.Classes.ImageObjectReader.ReadYNtoBool(imageObject.WatermarkTextFloodFilled);
            chkFillOffset.Checked = MIA.Classes.ImageObjectReader.ReadYNtoBool(imageObject.WatermarkTextFloodFilledOffset);
            chkX1Y2.Checked = MIA.Classes.ImageObjectReader.ReadYNtoBool(imageObject.WatermarkTextAngleX1Y2);

            // Any style other than Mist clears the Mist box.
            if (imageObject.WatermarkTextStyle == WatermarkStyle.Mist)
            {
                chkMist.Checked = true;
            }
            else
            {
                chkMist.Checked = false;
            }

            // An enabled angle is shown as the Indeterminate state; Checked still reads true in
            // that state, so setAdvancedUIValuesWatermark treats it as diagonal.
            if (imageObject.WatermarkTextAngleEnabled == YesNo.Yes)
            {
                chkWatermarkDiag.Checked = true;
                chkWatermarkDiag.CheckState = CheckState.Indeterminate;
            }
            else
            {
                chkWatermarkDiag.Checked = false;
                chkWatermarkDiag.CheckState = CheckState.Unchecked;
            }
        }
        /// <summary>
        /// Clamps GammaValue to the range 0.1 to 10, for example 12 becomes 10 and 0.05 becomes
        /// 0.1; a null imageObject is logged as an error instead of throwing.
        /// </summary>
        private void fixImageObjectGammaValue()
        {
            try
            {
                if (imageObject.GammaValue > 10)
                {
                    imageObject.GammaValue = 10;
                }
                if (imageObject.GammaValue <= 0.1f)
                {
                    imageObject.GammaValue = 0.1f;
                }
            }
            catch (System.NullReferenceException)
            {
                addStatusChange(new ReportItem(DateTime.Now.TimeOfDay.Minutes+"", "Properties::fixImageObjectGammaValue():NullReferenceException", ReportItemType.Error, DateTime.Now, "Null Ref"));
            }

        }
        #endregion



        #region SimpleViewControlEvents
        /// <summary>
        /// Each simple-view handler passes the current lastActionBy, so its change is copied into
        /// the object only when it comes from the user and not from a copy method.
        /// </summary>
        private void radQualBest_CheckedChanged(object sender, EventArgs e)
        {
            refreshPropsWindow(UpdateImageObjectFrom.Simple, lastActionBy);
        }
        private void radQualHigh_CheckedChanged(object sender, EventArgs e)
        {
            refreshPropsWindow(UpdateImageObjectFrom.Simple, lastActionBy);
        }
        private void radQualLow_CheckedChanged(object sender, EventArgs e)
        {
            refreshPropsWindow(UpdateImageObjectFrom.Simple, lastActionBy);
        }
        private void chkAdjustGamma_CheckedChanged(object sender, EventArgs e)
        {
            refreshPropsWindow(UpdateImageObjectFrom.Simple, lastActionBy);
        }
        private void trackContrast_MouseUp(object sender, MouseEventArgs e)
        {
            refreshPropsWindow(UpdateImageObjectFrom.Simple, lastActionBy);
        }
        private void trackContrast_Leave(object sender, EventArgs e)
        {
            refreshPropsWindow(UpdateImageObjectFrom.Simple, lastActionBy);
        }
        private void trackGamma_MouseUp(object sender, MouseEventArgs e)
        {
            refreshPropsWindow(UpdateImageObjectFrom.Simple, lastActionBy);
        }
        private void trackGamma_Leave(object sender, EventArgs e)
        {
            refreshPropsWindow(UpdateImageObjectFrom.Simple, lastActionBy);
        }
        /// <summary>
        /// Writes the text straight into the object on every keystroke, with no guard and no grid
        /// refresh; the grid shows it after the next refresh.
        /// </summary>
        private void txtWatermark_TextChanged(object sender, EventArgs e)
        {
            imageObject.WatermarkText = txtWatermark.Text;
        }
        private void chkWatermarkImages_CheckedChanged(object sender, EventArgs e)
        {
            refreshPropsWindow(UpdateImageObjectFrom.Simple, lastActionBy);
        }
        private void chkCenterWatermark_CheckedChanged(object sender, EventArgs e)
        {
            refreshPropsWindow(UpdateImageObjectFrom.Simple, lastActionBy);
        }
        private void radEffectNormal_CheckedChanged(object sender, EventArgs e)
        {
            refreshPropsWindow(UpdateImageObjectFrom.Simple, lastActionBy);
        }
        private void radEffectSepia_CheckedChanged(object sender, EventArgs e)
        {
            refreshPropsWindow(UpdateImageObjectFrom.Simple, lastActionBy);
        }
        private void radEffectBW_CheckedChanged(object sender, EventArgs e)
        {
            refreshPropsWindow(UpdateImageObjectFrom.Simple, lastActionBy);
        }

        private void chkMist_CheckedChanged(object sender, EventArgs e)
        {
            refreshPropsWindow(UpdateImageObjectFrom.Simple, lastActionBy);
        }

        private void chkSubtleWM_CheckedChanged(object sender, EventArgs e)
        {
            refreshPropsWindow(UpdateImageObjectFrom.Simple, lastActionBy);
        }
        private void radEffectGray_CheckedChanged(object sender, EventArgs e)
        {
            refreshPropsWindow(UpdateImageObjectFrom.Simple, lastActionBy);
        }
        private void trackBright_Scroll(object sender, EventArgs e)
        {
            refreshPropsWindow(UpdateImageObjectFrom.Simple, lastActionBy);
        }

        private void chkResize_CheckedChanged(object sender, EventArgs e)
        {
            refreshPropsWindow(UpdateImageObjectFrom.Simple, lastActionBy);
        }
        private void chkResizeMaintain_CheckedChanged(object sender, EventArgs e)
        {
            refreshPropsWindow(UpdateImageObjectFrom.Simple, lastActionBy);
        }
        private void radResizePercentage_CheckedChanged(object sender, EventArgs e)
        {
            refreshPropsWindow(UpdateImageObjectFrom.Simple, lastActionBy);
        }
        private void radHeight_CheckedChanged(object sender, EventArgs e)
        {
            refreshPropsWindow(UpdateImageObjectFrom.Simple, lastActionBy);
        }
        private void radWidth_CheckedChanged(object sender, EventArgs e)
        {
            refreshPropsWindow(UpdateImageObjectFrom.Simple, lastActionBy);
        }

        /// <summary>
        /// Left empty, so a typed percentage reaches the object only when another simple-side copy
        /// runs, such as the U button next to it.
        /// </summary>
        private void txtPercentage_TextChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Copies all simple values on every keystroke, so typing "12" copies twice, first with
        /// height 1 and then 12.
        /// </summary>
        private void txtHeight_TextChanged(object sender, EventArgs e)
        {
            refreshPropsWindow(UpdateImageObjectFrom.Simple, lastActionBy);
        }

        private void txtWidth_TextChanged(object sender, EventArgs e)
        {
            refreshPropsWindow(UpdateImageObjectFrom.Simple, lastActionBy);
        }
        #endregion

        private void ImageObjectPropertyGrid_Load(object sender, EventArgs e)
        {

        }
        private void props_SelectedObjectsChanged(object sender, EventArgs e)
        {

        }

        #region streams

        /// <summary>
        /// Setting SelectedTab raises SelectedIndexChanged when the index changes, which stores the
        /// index again and raises tabChanged.
        /// </summary>
        public void switchToAdvancedView()
        {
            this.selectedTab = 1;
            this.tabControl1.SelectedTab = tabPage1;
        }
        public void switchToSimpleView()
        {
            this.selectedTab = 0;
            this.tabControl1.SelectedTab = tabPage2;
        }
        #endregion

        #region dtslider

        /// <summary>
        /// Runs the same simple-side copy as the other control handlers.
        /// </summary>
        private void dtSlider1_Scroll(object sender, int value)
        {
            refreshPropsWindow(UpdateImageObjectFrom.Simple, lastActionBy);
        }

        #endregion

        #region tabControl
        /// <summary>
        /// Index 0 is the Simple tab and 1 is Advanced, because tabPage2 is added first.
        /// switchToAdvancedView and switchToSimpleView store the same numbers in selectedTab. The
        /// catch covers the case where nothing is subscribed to tabChanged.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            selectedTab = tabControl1.SelectedIndex;
            try
            {
                onTabChanged(this, selectedTab);
            }
            catch (System.NullReferenceException)
            {
            }
        }
        #endregion

        /// <summary>
        /// Sets User first so the radio button's own handler passes the guard; the explicit refresh
        /// still runs a copy when the radio button was already checked and so raises no
        /// CheckedChanged.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            lastActionBy = LastActionBy.User;
            radEffectNormal.Checked = true;
            refreshPropsWindow(UpdateImageObjectFrom.Simple, lastActionBy);
        }

        /// <summary>
        /// Same pattern as button1_Click, for the Sepia radio button.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            lastActionBy = LastActionBy.User;
            radEffectSepia.Checked = true;
            refreshPropsWindow(UpdateImageObjectFrom.Simple, lastActionBy);
        }

        /// <summary>
        /// Same pattern, for the Gray radio button.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            lastActionBy = LastActionBy.User;
            radEffectGray.Checked = true;
            refreshPropsWindow(UpdateImageObjectFrom.Simple, lastActionBy);
        }
        /// <summary>
        /// Same pattern, for the BW radio button.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            lastActionBy = LastActionBy.User;
            radEffectBW.Checked = true;
            refreshPropsWindow(UpdateImageObjectFrom.Simple, lastActionBy);
        }
        private void radQualMed_CheckedChanged(object sender, EventArgs e)
        {

            refreshPropsWindow(UpdateImageObjectFrom.Simple, lastActionBy);
        }

        /// <summary>
        /// Copies every simple value into the object, including the percentage, which has no
        /// handler of its own.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            refreshPropsWindow(UpdateImageObjectFrom.Simple, lastActionBy);
        }

        /// <summary>
        /// A Diagonal change copies all simple values, which also forces centering on when the box
        /// is checked.
        /// </summary>
        private void chkWatermarkDiag_CheckedChanged(object sender, EventArgs e)
        {
            refreshPropsWindow(UpdateImageObjectFrom.Simple, lastActionBy);
        }

        private void chkBright_CheckedChanged(object sender, EventArgs e)
        {
            refreshPropsWindow(UpdateImageObjectFrom.Simple, lastActionBy);
        }
        private void chkFlood_CheckedChanged(object sender, EventArgs e)
        {
            refreshPropsWindow(UpdateImageObjectFrom.Simple, lastActionBy);
        }

        private void chkFillOffset_CheckedChanged(object sender, EventArgs e)
        {
            refreshPropsWindow(UpdateImageObjectFrom.Simple, lastActionBy);
        }
        /// <summary>
        /// The watermark text is already in the object from each keystroke; this copy redraws the
        /// grid and raises the update events.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            refreshPropsWindow(UpdateImageObjectFrom.Simple, lastActionBy);
        }
        private void chkX1Y2_CheckedChanged(object sender, EventArgs e)
        {
            refreshPropsWindow(UpdateImageObjectFrom.Simple, lastActionBy);
        }
    }
}
