/*
 * Turns the gradient panel into a lamp whose colour pair is chosen from a five-state status.
 * Setting Status recolours the background at once. Construction runs the base panel setup first,
 * then switches to a flat border and the elliptical style and applies the initial Off state.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace GenDaqApiDotNet
{
    public class GreenLED : Gradientpanel
    {
        private System.ComponentModel.IContainer components;

        public GreenLED()
        {
            InitializeComponent();
            // The base constructor has already built a blue-and-white gradient, which this call
            // replaces.
            GreenLedInit();
        }
        public GreenLED(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            InitializeComponent();
            GreenLedInit();
        }
    
        public enum LedStatus
	    {
		    On, Off, Disabled, Processing, Error
	    }

        LedStatus m_Status = LedStatus.Off;
        
        [Browsable(true), Category("Appearance Extended"), Description("Switch on, off or disable the green LED")]
        public LedStatus Status
        {
            get {return m_Status;}
            set
            {
                // No check for an unchanged value, so assigning the same status still rebuilds the
                // gradient.
                m_Status = value;
                SetLedStatus(this.m_Status);
            }
        }

        void GreenLedInit()
        {
            // Setting GradientStyle also rebuilds the bitmap, still with the default colours,
            // before SetLedStatus replaces them.
            Border3DStyle = System.Windows.Forms.Border3DStyle.Flat;
            GradientStyle = eGradientPanelStyle.Eliptical;
            BackgroundImageLayout = ImageLayout.Stretch;
            
            SetLedStatus(this.m_Status);
        }

        void SetLedStatus(LedStatus stat)
        {
            // A value outside the five named states matches no case, keeps the current colours and
            // only invalidates.
            switch (stat)
            {
                case LedStatus.On:
                     // Each colour setter rebuilds the bitmap on its own, so every state change
                     // renders twice. Only the second pass, after the start colour is set, has
                     // both colours of the new state.
                     PageEndColor = Color.DarkGreen;
                     PageStartColor = Color.LawnGreen;
                     break;
                case LedStatus.Off:
                     PageEndColor = Color.Green;
                     PageStartColor = Color.FromArgb(28,57,8);
                     break;
                case LedStatus.Disabled:
                     PageEndColor = Color.Gray;
                     // Equal colours give a flat fill with no visible gradient.
                     PageStartColor = Color.Gray;
                     break;
                case LedStatus.Processing:
                     PageEndColor = Color.DarkKhaki;
                     PageStartColor = Color.Yellow;
                     break;
                case LedStatus.Error:
                     PageEndColor = Color.DarkRed;
                     PageStartColor = Color.Red;
                     break;
            }
            
            this.Invalidate();
        }


        /// <summary> 
        /// Clean up any resources being used. 
        /// </summary> 
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
