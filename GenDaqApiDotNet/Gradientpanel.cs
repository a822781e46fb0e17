/*
 * Renders a two-colour gradient into an off-screen bitmap and shows it as the panel's stretched
 * background image, then draws a 3D border over it on every paint. Setting either colour or the
 * gradient style rebuilds the bitmap at once. Changing the border style only invalidates the
 * control, because the border is read in OnPaint. The bitmap is built at the size the control has
 * when a setter or constructor runs; afterwards the stretch layout scales it, so a resize alone
 * never rebuilds it.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace GenDaqApiDotNet
{
    public class Gradientpanel : System.Windows.Forms.Panel
    {
        private System.ComponentModel.IContainer components;

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Appearance Extended")]
        [System.ComponentModel.Description("Specifies the 3D border")]
        public System.Windows.Forms.Border3DStyle Border3DStyle
        {
            set
            {
                this.m_Border3DStyle = value;
                Invalidate();
            }
            get             
            {
                return this.m_Border3DStyle;             
            }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Appearance Extended")]
        [System.ComponentModel.Description("Gradient Start color")]
        public System.Drawing.Color PageStartColor
        {
            set
            {
                this.m_PageStartColor= value;
                PaintGradient();
            }
            get 
            { 
                return this.m_PageStartColor; 
            }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Appearance Extended")]
        [System.ComponentModel.Description("Gradient End color")]
        public System.Drawing.Color PageEndColor
        {
            set
            {
                this.m_PageEndColor = value;
                PaintGradient();
            }
            get 
            { 
                return this.m_PageEndColor; 
            }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Appearance Extended")]
        [System.ComponentModel.Description("Gradient style")]
        public eGradientPanelStyle GradientStyle
        {
            set 
            {
                this.m_GradientStyle = value;
                PaintGradient();
            }
             get 
            { 
                return this.m_GradientStyle; 
            }
        }

        /// <summary>
        /// These initial values feed the first PaintGradient call in the constructors, since field
        /// initialisers run before the constructor body.
        /// </summary>
        System.Drawing.Color m_PageStartColor = Color.Blue;
        System.Drawing.Color m_PageEndColor = Color.White;
        eGradientPanelStyle m_GradientStyle=eGradientPanelStyle.Eliptical;
        protected System.Windows.Forms.Border3DStyle m_Border3DStyle=Border3DStyle.Etched;

        public Gradientpanel()
        {
            InitializeComponent();
            PaintGradient();
        }

        public Gradientpanel(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            InitializeComponent();
            PaintGradient();
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            // Reset on every paint so the panel's own border never appears alongside the 3D
            // border.
            BorderStyle = BorderStyle.None;
            DoubleBuffered = true;
                
            // The border is drawn after base.OnPaint, which raises the Paint event, so it lies
            // over anything the handlers draw.
            base.OnPaint(pe);

            //Paint 3D border
            ControlPaint.DrawBorder3D( pe.Graphics, new Rectangle(0,0,Width-1,Height-1), this.m_Border3DStyle);
        }

        void PaintGradient()
        {
            // A bitmap cannot be created with zero size, so a collapsed or unsized control keeps
            // its previous background.
            if (Width <= 0 || Height <= 0) return;

            //Setting up the PathGradientBrush panel of an ellipse
            Bitmap bitmap = new Bitmap(Width, Height);
            Graphics g	  = Graphics.FromImage(bitmap);

            if (m_GradientStyle == eGradientPanelStyle.Eliptical)
            {
                GraphicsPath path = new GraphicsPath();
                // The ellipse is twice the panel's size and offset by half of it, so its centre is
                // the panel's centre. For a 100 x 40 panel it spans -50..150 by -20..60 around
                // (50, 20). The corners then sit at about 0.71 of the radius, so the end colour is
                // only approached inside the panel, never reached.
                path.AddEllipse(-Width / 2, -Height / 2, 2 * Width, 2 * Height);         
                path.CloseFigure();
                PathGradientBrush pthGrBrush = new PathGradientBrush(path);
                pthGrBrush.CenterColor = this.m_PageStartColor;
                // The single surround colour applies to every point of the ellipse boundary and
                // blends from the start colour at the centre.
                pthGrBrush.SurroundColors = new Color[] { this.m_PageEndColor };

                g.FillPath(pthGrBrush, path);
                path.Dispose();
                pthGrBrush.Dispose();
            }
            else
            {
                Rectangle r			= new Rectangle(0, 0, Width, Height);
                // Vertical is used for any non-elliptical style other than the three checked
                // below.
                LinearGradientMode m = LinearGradientMode.Vertical;
                //determine the gradient mode
                if(m_GradientStyle == eGradientPanelStyle.Horizontal) m = LinearGradientMode.Horizontal;
                else if(m_GradientStyle == eGradientPanelStyle.BackwardDiagonal) m = LinearGradientMode.BackwardDiagonal;
                else if(m_GradientStyle == eGradientPanelStyle.ForwardDiagonal) m = LinearGradientMode.ForwardDiagonal;
                
                LinearGradientBrush gBrush = new LinearGradientBrush(r,this.m_PageStartColor,this.m_PageEndColor, m);
                g.FillRectangle(gBrush, new Rectangle(0, 0, Width, Height));
                gBrush.Dispose();
            }
            g.Dispose();
             
            // The bitmap of the previous rebuild is released before the new one replaces it.
            BackgroundImage?.Dispose();
            BackgroundImage = bitmap;
            // Stretch makes the fixed-size bitmap fill the control after later resizes.
            BackgroundImageLayout = ImageLayout.Stretch;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Owned components are released only on explicit disposal, while base.Dispose runs in
            // both cases.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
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

    /// <summary>
    /// Gradient styles of Gradientpanel. Eliptical draws the elliptical path gradient; every
    /// other style is a linear gradient, and Vertical is the one PaintGradient falls back to.
    /// </summary>
    public enum eGradientPanelStyle
    {
        Horizontal,
        Vertical,
        ForwardDiagonal,
        BackwardDiagonal,
        Eliptical
    }

}
