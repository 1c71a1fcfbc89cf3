/*
 * Shows three percentages as a horizontal bar, with each percent point drawn as PercentRatio
 * pixels: an outer split container divides region 1 from the rest, and a nested one inside its
 * right panel divides region 2 from region 3. Dragging the outer splitter clamps region 1, gives
 * region 2 what region 3 leaves, and resizes the inner container. Dragging the inner splitter
 * clamps region 2 and recomputes region 3 so the three sum to 100. The isadjustcomplete flag,
 * shared by both paths, holds region 3 fixed while the inner container is being resized.
 */
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public partial class PercentageSlider : UserControl
    {
        #region Members

        /// <summary>
        /// Limits are in percent; the setters below only store them, so new limits apply at the
        /// next redraw or drag.
        /// </summary>
        private int _minPercentR1 = 20;
        private int _minPercentR2 = 30;
        private int _minPercentR3;
        private int _maxPercentR1 = 50;
        private int _maxPercentR2 = 80;
        private int _maxPercentR3 = 20;        
        private int _valueR1;
        private int _valueR2;
        private int _valueR3;

        private const int PercentRatio = 4;     // 100퍼센트라면 400이 되야되므로...

        /// <summary>
        /// False while the inner container's width is still being brought to (region 2 + region 3)
        /// × PercentRatio.
        /// </summary>
        bool isadjustcomplete;
        #endregion

        public PercentageSlider()
        {            
            InitializeComponent();

            // Matches the designer's label texts; no redraw runs here, so the splitters keep their
            // designer positions.
            _valueR1 = 50;
            _valueR2 = 40;
            _valueR3 = 10;            
        }

        #region Properties

        public int MinPercentRegion1
        {
            set { _minPercentR1 = value; }                        
        }

        public int MinPercentRegion2
        {
            set { _minPercentR2 = value; }
        }

        public int MinPercentRegion3
        {
            set { _minPercentR3 = value; }
        }

        public int MaxPercentRegion1
        {
            set { _maxPercentR1 = value; } 
        }

        public int MaxPercentRegion2
        {
            set { _maxPercentR2 = value; }             
        }

        public int MaxPercentRegion3
        {
            set { _maxPercentR3 = value; }
        }

        public int PercentRegion1
        {
            get { return _valueR1; }
            set { _valueR1 = value; labelPercent1.Text = string.Format("{0}%", _valueR1); ReDrawMainSplitter(); }
        }

        public int PercentRegion2
        {
            get { return _valueR2; }
            set { _valueR2 = value; labelPercent2.Text = string.Format("{0}%", _valueR2); ReDrawSubSlitter();}
        }

        public int PercentRegion3
        {
            get { return _valueR3; }
            // Only the label changes; no splitter is moved.
            set { _valueR3 = value; labelPercent3.Text = string.Format("{0}%", _valueR3); }
        }        
        #endregion

        private void ReDrawMainSplitter()
        {
            // Clamps the pixel position to min and max × PercentRatio without changing _valueR1;
            // e.g. a value of 60 with max 50 gives 240, drawn at 200.
            int tempSplitPercent = PercentRatio * _valueR1;
            int tempMinSplitPercent =  PercentRatio * _minPercentR1;
            int tempMaxSplitPercent = PercentRatio * _maxPercentR1;

            if (tempSplitPercent > tempMinSplitPercent)
            {
                if (tempSplitPercent <= tempMaxSplitPercent)
                    splitContainerMain.SplitterDistance = tempSplitPercent;
                else
                    splitContainerMain.SplitterDistance = tempMaxSplitPercent;
            }
            else
                splitContainerMain.SplitterDistance = tempMinSplitPercent;
                       
        }

        private void ReDrawSubSlitter()
        {
            int tempSplitPercent = PercentRatio * _valueR2;
            int tempMinSplitPercent = PercentRatio * _minPercentR2;
            int tempMaxSplitPercent = PercentRatio * _maxPercentR2;


            // Width the inner container needs for regions 2 and 3 together, e.g. 40 + 10 gives
            // 200; it is resized until it matches, then the flag stops further resizing.
            int panelSize = (_valueR2 + _valueR3) * PercentRatio;
            

            if(!isadjustcomplete)
            {
                if(panelSize == splitContainerSub.Size.Width)
                {
                    isadjustcomplete = true;

                }
                else
                     splitContainerSub.Size = new System.Drawing.Size(panelSize, splitContainerSub.Size.Height);   
            }
            
            if (tempSplitPercent > tempMinSplitPercent)
            {
                if (tempSplitPercent <= tempMaxSplitPercent)
                    splitContainerSub.SplitterDistance = tempSplitPercent;
                else
                    splitContainerSub.SplitterDistance = tempMaxSplitPercent;
            }
            else
                splitContainerSub.SplitterDistance = tempMinSplitPercent;

        }

        private void splitContainerMain_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // Integer division turns pixels back into percent, so 243 px becomes 60%.
            int tempPercent = e.SplitX/PercentRatio;

            if (tempPercent < _minPercentR1)  //최소보다 작아지면 최소로...
            {
                splitContainerMain.SplitterDistance = _minPercentR1 * PercentRatio;
                _valueR1 = _minPercentR1;
            }
            else if (tempPercent > _maxPercentR1)  //최대보다 커지면 최대로...
            {
                splitContainerMain.SplitterDistance = _maxPercentR1 * PercentRatio;
                _valueR1 = _maxPercentR1;
            }
            else
            {
                _valueR1 = tempPercent;
            }
            
            // Region 3 keeps its value and region 2 takes the rest, e.g. 50 and 10 leave 40.
            _valueR2 = 100 - (_valueR1 + _valueR3);

            // Clearing the flag makes the redraw resize the inner container to the new region 2 +
            // 3 width.
            isadjustcomplete = false;  // 사이즈를 만족할때까지 수정을..;;;
            ReDrawSubSlitter();
            
        }

        private void RefreshLabel()
        {
            labelPercent1.Text = string.Format("{0}%", _valueR1);
            labelPercent2.Text = string.Format("{0}%", _valueR2);
            labelPercent3.Text = string.Format("{0}%", _valueR3);

            // Ends the adjustment phase started by a drag of the outer splitter.
            isadjustcomplete = true;

        }

        private void splitContainerSub_SplitterMoved(object sender, SplitterEventArgs e)
        {
            int tempPercent = e.SplitX/PercentRatio;
            // Lowest region 2 that keeps region 3 within its maximum; with region 1 at 50 and max
            // 20 this is 30, so a drag to 100 px (25%) snaps back to 120 px.
            int tempMinVal = 100 - (_valueR1 + _maxPercentR3);

            // Within 2 points of the end, region 2 takes everything after region 1, leaving region
            // 3 at 0.
            if(tempPercent < tempMinVal)
            {
                _valueR2 = tempMinVal;
                splitContainerSub.SplitterDistance = _valueR2 * PercentRatio;
            }
            else if (tempPercent > 100 - (_valueR1 + 2))
                _valueR2 = 100 - _valueR1;
            else
                _valueR2 = tempPercent;

            // Skipped during adjustment, so moves caused by resizing the inner container do not
            // change region 3.
            if (isadjustcomplete)
                _valueR3 = 100 - (_valueR1 + _valueR2);   

            RefreshLabel();           
        }
    }
}
