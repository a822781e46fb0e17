/*
 * Base for settings tabs. Each tab loads its settings once, on first selection, through the
 * overridable Getting. The class also fills a combo box with the recorder slots that hold
 * channels, using the main form's connection.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace GenDaqApiDotNet
{
    public partial class BaseTabUserControl : UserControl
    {
        public Mainform ParentMainForm;
        /// <summary>
        /// Set after the first call to Getting. Setting DidGetSettings back to false makes the next
        /// PageSelected load the settings again.
        /// </summary>
        private bool _didGetSettings = false;

        internal bool DidGetSettings
        {
            get { return _didGetSettings; }
            set { _didGetSettings = value; }
        }

        public BaseTabUserControl()
        {
            InitializeComponent();
        }

        ///Called when the user clicks one of the tabs
        internal virtual void PageSelected()
        {
            if (!(this.DidGetSettings))
            {
                this.Getting();
                this.DidGetSettings = true;
            }
        }

        /// <summary>
        /// Also checks LicenseManager, because base.DesignMode is still false while a control's
        /// constructor runs in the designer.
        /// </summary>
        protected bool DesignMode
        {
            get
            {
                if ((base.DesignMode))
                {
                    return true;
                }
                return ((LicenseManager.UsageMode == LicenseUsageMode.Designtime));
            }
        }

        /// <summary>
        /// Rebuilds the list only when its item count differs from the slot count. Empty slots are
        /// left out, so any empty slot makes the list rebuild on every call. Example: three slots
        /// with B empty give A and C. The previous index is kept if it is still in range; otherwise
        /// the first item is selected. Any exception ends the update silently.
        /// </summary>
        internal void UpdateRecorderSelection(ComboBox cbxRecorderSlot)
        {
            if ((this.ParentMainForm.GenDaqConnection == null))
            {
                return;
            }
            try
            {
                int SlotCnt;
                int selectedIndex = cbxRecorderSlot.SelectedIndex;
                this.ParentMainForm.GenDaqConnection.GetSlotCount(out SlotCnt);
                if ((cbxRecorderSlot.Items.Count != SlotCnt))
                {
                    cbxRecorderSlot.Items.Clear();
                    for (int SlotIdx = 0; (SlotIdx < SlotCnt); SlotIdx++)
                    {
                        // Slot letters start at 'A' for index 0.
                        char SlotId = Convert.ToChar((65 + SlotIdx));
                        int ChCnt;
                        this.GetChannelCount(SlotId, out ChCnt);
                        if ((ChCnt > 0))
                        {
                            cbxRecorderSlot.Items.Add(SlotId);
                        }
                    }
                    if (((selectedIndex < cbxRecorderSlot.Items.Count)
                                && (selectedIndex > -1)))
                    {
                        cbxRecorderSlot.SelectedIndex = selectedIndex;
                    }
                    else
                    {
                        cbxRecorderSlot.SelectedIndex = 0;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// An exception whose message is "EmptySlot" counts as zero channels. Any other error gives
        /// -1 and false, and -1 also keeps that slot out of the list.
        /// </summary>
        private bool GetChannelCount(char slotId, out int channelCount)
        {
            try
            {
                this.ParentMainForm.GenDaqConnection.GetChannelCount(slotId, out channelCount);
                return true;
            }
            catch (Exception ex)
            {
                if ((ex.Message == "EmptySlot"))
                {
                    channelCount = 0;
                    return true;
                }
                channelCount = -1;
                return false;
            }
        }

        /// <summary>
        /// Empty by default; tabs override it to read their settings.
        /// </summary>
        internal virtual void Getting()
        {
        }
    }

}
