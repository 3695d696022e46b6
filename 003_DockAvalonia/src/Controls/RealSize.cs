/*
 * Lays panes end to end in a stack panel, sizing each by an attached RealSize value rather than by
 * its own desired size, with draggable splitters between panes. On each measure and arrange pass,
 * the panel first fills in and rebalances RealSize so that panes plus splitter thickness exactly
 * fill the space along its orientation, then places children one after another. Dragging a
 * splitter moves size from the pane before it to the pane after it and invalidates the panel,
 * which triggers the next rebalance. Children may be panes or splitters directly, or
 * ContentPresenters wrapping them; the helpers unwrap the presenter and read or write the attached
 * values on its Child. A NaN RealSize means a pane has not been sized yet.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Metadata;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Input;
using Avalonia.Layout;
using Avalonia.VisualTree;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace Dock.Avalonia.Controls
{
    /// <summary>
    /// Declares no members beyond a parameterless constructor, so it behaves exactly like
    /// TemplatedControl.
    /// </summary>
    public class RealSizeDockControl : TemplatedControl
    {
        public RealSizeDockControl()
         : base()
        {        
        }
    }

    /// <summary>
    /// Gives each pane exactly its RealSize along Orientation and the full panel size across it,
    /// and gives each splitter its desired size, placing them in child order.
    /// </summary>
    public class RealSizeStackPanel : Panel
    {
        /// <summary>
        /// Vertical by default; a change re-runs measure through OnPropertyChanged.
        /// </summary>
        public static readonly StyledProperty<Orientation> OrientationProperty =
            AvaloniaProperty.Register<RealSizeStackPanel, Orientation>(nameof(Orientation),
                Orientation.Vertical);

        public Orientation Orientation
        {
            get => GetValue(OrientationProperty);
            set => SetValue(OrientationProperty, value);
        }

        /// <summary>
        /// Gives every non-splitter pane a RealSize along the panel's orientation so that the panes
        /// add up to the constraint less the splitters' thickness. Panes with a size keep it,
        /// unsized fixed panes get their minimum, and unsized free panes split what is left.
        /// </summary>
        private void AssignRealSize(global::Avalonia.Controls.Controls children, Size constraint, double totalSplitterThickness)
        {
            // totalSize collects the space already claimed, and numberOfElements counts free panes
            // that still need a share.
            double totalSize = 0;
            int numberOfElements = 0;
            // Space along the orientation that is left for panes once all splitters are taken out;
            // e.g. a 500 high vertical panel with one 4 thick splitter leaves 496.
            double constraintDimension = (Orientation == Orientation.Horizontal ? constraint.Width : constraint.Height) - totalSplitterThickness;

            foreach (Control elem in children)
            {
                if (elem != null && !RealSizeStackPanelSplitter.IsSplitter(elem))
                {
                    // The minimum is read from elem itself, without unwrapping, and is used only
                    // to seed an unsized fixed pane.
                    double minimum = (Orientation == Orientation.Horizontal ? RealSizeStackPanelSplitter.GetMinimumRealWidth(elem) : RealSizeStackPanelSplitter.GetMinimumRealHeight(elem));
                    double real = RealSizeStackPanelSplitter.GetControlRealSize(elem);
                    var isFixed = RealSizeStackPanelSplitter.GetControlIsFixed(elem);

                    // Three cases: a sized pane keeps its RealSize, an unsized free pane waits for
                    // a share, and an unsized fixed pane is given its minimum now.
                    if (double.IsNaN(real) == false)
                    {
                        totalSize += real;
                    }
                    else if (isFixed == false)
                    {
                        numberOfElements++;
                    }
                    else
                    {
                        totalSize += minimum;
                        RealSizeStackPanelSplitter.SetControlRealSize(elem, minimum);
                    }
                }               
            }

            if (numberOfElements > 0)
            {
                // Snapshot of the claimed space, so every free pane gets the same share even
                // though totalSize grows inside the loop; e.g. with 496 available, 100 claimed and
                // two free panes, each gets 198.
                double totalSizeForNotAssigned = totalSize;

                // The filter also matches splitters, whose RealSize defaults to NaN and IsFixed to
                // false, so the body checks IsSplitter again.
                foreach (Control elem in children.Where(c => double.IsNaN(RealSizeStackPanelSplitter.GetControlRealSize(c)) && 
                                                             RealSizeStackPanelSplitter.GetControlIsFixed(c) == false))
                {
                    if (!RealSizeStackPanelSplitter.IsSplitter(elem))
                    {
                        double permanentSize = (constraintDimension - totalSizeForNotAssigned) / numberOfElements;
                        RealSizeStackPanelSplitter.SetControlRealSize(elem, permanentSize);
                        totalSize += (constraintDimension - totalSizeForNotAssigned) / numberOfElements;
                    }
                }
            }

            // Any gap left, for instance after the panel grows, is split evenly across every free
            // pane, including panes that already had a size; fixed panes are never changed here.
            // With no free pane, the loop has nothing to adjust.
            if (totalSize < constraintDimension)
            {
                int elements = children.Count(c => !RealSizeStackPanelSplitter.IsSplitter(c) && 
                                                   RealSizeStackPanelSplitter.GetControlIsFixed(c) == false);
                double remaining = (constraintDimension - totalSize) / elements;

                foreach (Control elem in children.Where(c => !RealSizeStackPanelSplitter.IsSplitter(c) && 
                                                             RealSizeStackPanelSplitter.GetControlIsFixed(c) == false))
                {
                    double real = RealSizeStackPanelSplitter.GetControlRealSize(elem);
                    real += remaining;
                    RealSizeStackPanelSplitter.SetControlRealSize(elem, real);
                }
            }
            else if (totalSize > constraintDimension)
            {
                // An overflow is taken evenly from free panes; e.g. when the space shrinks from
                // 496 to 296 with free panes of 396 and 100, each loses 100, giving 296 and 0. No
                // minimum is applied here, so a RealSize can go negative; measure and arrange
                // clamp it to zero.
                int elements = children.Count(c => !RealSizeStackPanelSplitter.IsSplitter(c) && 
                                                   RealSizeStackPanelSplitter.GetControlIsFixed(c) == false);
                double remaining = (totalSize - constraintDimension) / elements;

                foreach (Control elem in children.Where(c => !RealSizeStackPanelSplitter.IsSplitter(c) && 
                                                             RealSizeStackPanelSplitter.GetControlIsFixed(c) == false))
                {
                    double real = RealSizeStackPanelSplitter.GetControlRealSize(elem);
                    real -= remaining;
                    RealSizeStackPanelSplitter.SetControlRealSize(elem, real);
                }
            }
        }

        /// <summary>
        /// Adds up the Thickness of every splitter child, unwrapped from its ContentPresenter when
        /// wrapped; anything that does not resolve to a splitter is dropped by the null filter.
        /// </summary>
        private double GetTotalSplitterThickness(IList<Control> children)
        {
            double sum = children.Where(c => RealSizeStackPanelSplitter.IsSplitter(c))
                .Select(c =>
                {
                    if (c is ContentPresenter presenter)
                    {
                        // A presenter may not have built its Child yet when the panel measures;
                        // UpdateChild builds it now so the type check can see it.
                        if (presenter.Child is null)
                        {
                            // HACK
                            presenter.UpdateChild();
                        }
                        return presenter.Child as RealSizeStackPanelSplitter;
                    }
                    return c as RealSizeStackPanelSplitter;
                })
                .Where(x => x != null)
                .Sum(c => c!.Thickness);
            // A NaN total, which any splitter with a NaN Thickness would cause, is treated as
            // zero.
            return double.IsNaN(sum) ? 0 : sum;
        }

        /// <summary>
        /// Validates the constraint, rebalances RealSize against it, then measures each child and
        /// adds up their extents along the axis.
        /// </summary>
        protected override Size MeasureOverride(Size constraint)
        {
            bool isHorizontal = Orientation == Orientation.Horizontal;
            // Infinite space along the orientation cannot be shared out, because AssignRealSize
            // divides the available length among panes, so it is rejected with an exception.
            if (constraint == Size.Infinity || (isHorizontal && double.IsInfinity(constraint.Width)) || (!isHorizontal && double.IsInfinity(constraint.Height)))
            {
                throw new Exception("Dock StackPanel cannot be inside a control that offers infinite space.");
            }

            double useTotalW = 0;
            double useTotalH = 0;
            double useMaxW = 0;
            double useMaxH = 0;

            // Splitter thickness must be known before AssignRealSize, which subtracts it from the
            // available length.
            double totalSplitterThickness = GetTotalSplitterThickness(Children);
            AssignRealSize(Children, constraint, totalSplitterThickness);

            foreach (Control elem in Children)
            {
                if (elem == null)
                {
                    continue;
                }

                // Remaining space after what has been stacked so far, less all splitter thickness
                // on both axes; only splitters are measured with it.
                Size childConstraint = new Size(Math.Max(0, constraint.Width - useTotalW - totalSplitterThickness),
                    Math.Max(0, constraint.Height - useTotalH - totalSplitterThickness));

                double real = RealSizeStackPanelSplitter.GetControlRealSize(elem);

                // A pane is measured with its RealSize, clamped at zero, along the axis and the
                // full constraint across it; the assert relies on AssignRealSize having given the
                // pane a value.
                if (RealSizeStackPanelSplitter.IsSplitter(elem) == false)
                {
                    Debug.Assert(!double.IsNaN(real));
                    switch (Orientation)
                    {
                        case Orientation.Horizontal:
                            elem.Measure(constraint.WithWidth(Math.Max(0, real)));
                            break;
                        case Orientation.Vertical:
                            elem.Measure(constraint.WithHeight(Math.Max(0, real)));
                            break;
                    }
                }
                else
                {
                    elem.Measure(childConstraint);
                }

                Size desired = elem.DesiredSize;

                // Along the axis, a pane adds its clamped RealSize rather than its desired size,
                // and a splitter adds its desired size. Across the axis, the running total stays
                // zero, so the maximum is simply the largest child.
                switch (Orientation)
                {
                    case Orientation.Horizontal:
                        useMaxH = Math.Max(useMaxH, useTotalH + desired.Height);
                        if (RealSizeStackPanelSplitter.IsSplitter(elem))
                        {
                            useTotalW += desired.Width;
                        }
                        else
                        {
                            useTotalW += Math.Max(0, real);
                        }
                        break;
                    case Orientation.Vertical:
                        useMaxW = Math.Max(useMaxW, useTotalW + desired.Width);
                        if (RealSizeStackPanelSplitter.IsSplitter(elem))
                        {
                            useTotalH += desired.Height;
                        }
                        else
                        {
                            useTotalH += Math.Max(0, real);
                        }
                        break;
                }
            }

            // The result is the stacked length along the axis and the largest child across it;
            // e.g. horizontal panes of 396 and 400 around a 4 wide splitter report width 800.
            useMaxW = Math.Max(useMaxW, useTotalW);
            useMaxH = Math.Max(useMaxH, useTotalH);

            return new Size(useMaxW, useMaxH);
        }

        /// <summary>
        /// Rebalances RealSize again for the final size, which can differ from the measure
        /// constraint, then places children one after another.
        /// </summary>
        protected override Size ArrangeOverride(Size arrangeSize)
        {
            double childsX = 0;
            double childsY = 0;
            double maxW = 0;
            double maxH = 0;

            double totalSplitterThickness = GetTotalSplitterThickness(Children);
            int i = 0;

            AssignRealSize(Children, arrangeSize, totalSplitterThickness);

            foreach (Control elem in Children)
            {
                if (elem == null)
                {
                    continue;
                }

                // Starts as all space to the right of and below the current position; the axis
                // length is then replaced by the child's own length, while the cross length stays
                // the full panel size, since maxW and maxH stay zero.
                Rect rcChild = new Rect(childsX,
                    childsY,
                    Math.Max(0, arrangeSize.Width - childsX - maxW),
                    Math.Max(0, arrangeSize.Height - childsY - maxH));

                if (i < Children.Count)
                {
                    Size desired = elem.DesiredSize;

                    double real = RealSizeStackPanelSplitter.GetControlRealSize(elem);

                    // E.g. horizontal 800 by 600 with panes of 396 and 400 around a 4 wide
                    // splitter: rects at x 0 width 396, x 396 width 4 and x 400 width 400, each
                    // 600 high.
                    switch (Orientation)
                    {
                        case Orientation.Horizontal:
                            if (RealSizeStackPanelSplitter.IsSplitter(elem))
                            {
                                childsX += desired.Width;
                                rcChild = rcChild.WithWidth(desired.Width);
                            }
                            else
                            {
                                Debug.Assert(!double.IsNaN(real));
                                rcChild = rcChild.WithWidth(Math.Max(0, real));
                                childsX += Math.Max(0, real);
                            }
                            break;
                        case Orientation.Vertical:
                            if (RealSizeStackPanelSplitter.IsSplitter(elem))
                            {
                                childsY += desired.Height;
                                rcChild = rcChild.WithHeight(desired.Height);
                            }
                            else
                            {
                                Debug.Assert(!double.IsNaN(real));
                                rcChild = rcChild.WithHeight(Math.Max(0, real));
                                childsY += Math.Max(0, real);
                            }
                            break;
                    }
                }

                elem.Arrange(rcChild);
                i++;
            }

            // Claims the whole offered size, whatever the children add up to.
            return arrangeSize;
        }

        protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
        {
            base.OnPropertyChanged(change);
            // A new orientation changes which axis AssignRealSize and the measure loop use, so
            // measure is invalidated.
            if (change.Property == OrientationProperty)
            {
                InvalidateMeasure();
            }
        }
    }

    /// <summary>
    /// A thumb placed between two panes of a RealSizeStackPanel that, while dragged, moves RealSize
    /// from the pane after it to the pane before it or back. It also owns the attached properties
    /// the panel reads: RealSize, IsFixed and the two minimums.
    /// </summary>
    [PseudoClasses(":horizontal", ":vertical")]
    public class RealSizeStackPanelSplitter : Thumb
    {
        /// <summary>
        /// Length of a pane along the panel's axis; NaN, the default, marks a pane the panel has
        /// not sized yet. It binds two-way by default, so sizes set by layout and dragging flow
        /// back to a bound source.
        /// </summary>
        public static readonly AttachedProperty<double> RealSizeProperty =
            AvaloniaProperty.RegisterAttached<RealSizeStackPanelSplitter, Control, double>("RealSize", double.NaN, false, global::Avalonia.Data.BindingMode.TwoWay);

        public static double GetRealSize(AvaloniaObject control)
        {
            return control.GetValue(RealSizeProperty);
        }

        public static void SetRealSize(AvaloniaObject control, double value)
        {
            control.SetValue(RealSizeProperty, value);
        }

        /// <summary>
        /// A fixed pane keeps its RealSize and never takes part in sharing gaps or overflows; when
        /// unsized, it gets its minimum.
        /// </summary>
        public static readonly AttachedProperty<bool> IsFixedProperty =
            AvaloniaProperty.RegisterAttached<RealSizeStackPanelSplitter, Control, bool>("IsFixed", false, false, global::Avalonia.Data.BindingMode.TwoWay);

        public static bool GetIsFixed(AvaloniaObject control)
        {
            return control.GetValue(IsFixedProperty);
        }

        public static void SetIsFixed(AvaloniaObject control, bool value)
        {
            control.SetValue(IsFixedProperty, value);
        }

        /// <summary>
        /// Splitter length along the panel axis, 4 by default; used by the splitter's own measure
        /// and summed by the panel.
        /// </summary>
        public static readonly StyledProperty<double> ThicknessProperty =
            AvaloniaProperty.Register<RealSizeStackPanelSplitter, double>("Thickness", 4);

        /// <summary>
        /// Minimum pane width and height, 300 and 80 by default, registered as inherited so a value
        /// set on an ancestor applies to its descendants.
        /// </summary>
        public static readonly AttachedProperty<double> MinimumRealWidthProperty =
            AvaloniaProperty.RegisterAttached<RealSizeStackPanelSplitter, Control, double>("MinimumRealWidth", 300, true);

        public static readonly AttachedProperty<double> MinimumRealHeightProperty =
            AvaloniaProperty.RegisterAttached<RealSizeStackPanelSplitter, Control, double>("MinimumRealHeight", 80, true);

        public static double GetMinimumRealWidth(AvaloniaObject control)
        {
            return control.GetValue(MinimumRealWidthProperty);
        }

        public static void SetMinimumRealWidth(AvaloniaObject control, double value)
        {
            control.SetValue(MinimumRealWidthProperty, value);
        }

        public static double GetMinimumRealHeight(AvaloniaObject control)
        {
            return control.GetValue(MinimumRealHeightProperty);
        }

        public static void SetMinimumRealHeight(AvaloniaObject control, double value)
        {
            control.SetValue(MinimumRealHeightProperty, value);
        }

        public double Thickness
        {
            get => GetValue(ThicknessProperty);
            set => SetValue(ThicknessProperty, value);
        }

        /// <summary>
        /// Pointer position in panel coordinates at the previous press or move; it is updated on
        /// every move so each drag step passes only the increment.
        /// </summary>
        private Point _startPoint;
        /// <summary>
        /// True from a press inside a panel until release or capture loss; moves are ignored
        /// otherwise.
        /// </summary>
        private bool _isMoving = false;

        /// <summary>
        /// Method by which we determine whether a given control is a splitter.
        /// </summary>
        internal static bool IsSplitter(Control control)
        {
            // For a wrapped child, the presenter's Child decides, and UpdateChild forces the
            // presenter to create that Child if layout has not done so yet.
            if (control is ContentPresenter presenter)
            {
                if (presenter.Child is null)
                {
                    // HACK
                    presenter.UpdateChild();
                }
                return presenter.Child is RealSizeStackPanelSplitter;
            }
            return control is RealSizeStackPanelSplitter;
        }

        /// <summary>
        /// Writes to the presenter's Child when wrapped; if no Child can be made, nothing is
        /// written, and GetControlRealSize then reports NaN.
        /// </summary>
        internal static void SetControlRealSize(Control control, double realSize)
        {
            if (control is ContentPresenter presenter)
            {
                if (presenter.Child is null)
                {
                    // HACK
                    presenter.UpdateChild();
                }
                if (presenter.Child is not null)
                {
                    SetRealSize(presenter.Child, realSize);
                }
            }
            else
            {
                if (control is not null)
                {
                    SetRealSize(control, realSize);
                }
            }
        }

        /// <summary>
        /// Returns NaN for null or for a presenter without a Child, the same value an unsized pane
        /// reports.
        /// </summary>
        internal static double GetControlRealSize(Control control)
        {
            if (control is ContentPresenter presenter)
            {
                if (presenter.Child is null)
                {
                    // HACK
                    presenter.UpdateChild();
                }
                if (presenter.Child is not null)
                {
                    return GetRealSize(presenter.Child);
                }
                return double.NaN;
            }
            else if (control is not null)
            {
                return GetRealSize(control);
            }
            return double.NaN;
        }

        /// <summary>
        /// Unwraps like the other helpers; anything without a reachable pane counts as not fixed.
        /// </summary>
        internal static bool GetControlIsFixed(Control control)
        {
            if (control is ContentPresenter presenter)
            {
                if (presenter.Child is null)
                {
                    // HACK
                    presenter.UpdateChild();
                }
                if (presenter.Child is not null)
                {
                    return GetIsFixed(presenter.Child);
                }
                return false;
            }
            else if (control is not null)
            {
                return GetIsFixed(control);
            }
            return false;
        }

        /// <summary>
        /// Records the press position relative to the panel; outside a panel, no drag starts.
        /// </summary>
        protected override void OnPointerPressed(PointerPressedEventArgs e)
        {
            base.OnPointerPressed(e);
            RealSizeStackPanel? panel = GetPanel();
            if (panel != null)
            {
                Point position = e.GetPosition(panel);
                _startPoint = position;
                _isMoving = true;
            }
        }

        protected override void OnPointerReleased(PointerReleasedEventArgs e)
        {
            base.OnPointerReleased(e);
            _isMoving = false;
        }

        /// <summary>
        /// Each move resizes by the distance since the last event along the panel's axis: Y for
        /// vertical, X for horizontal.
        /// </summary>
        protected override void OnPointerMoved(PointerEventArgs e)
        {
            base.OnPointerMoved(e);
            if (_isMoving)
            {
                RealSizeStackPanel? panel = GetPanel();
                if (panel != null)
                {
                    Point position = e.GetPosition(panel);
                    var delta = position - _startPoint;
                    _startPoint = position;
                    SetTargetRealSize(panel.Orientation == Orientation.Vertical ? delta.Y : delta.X);
                }
            }
        }

        protected override void OnPointerCaptureLost(PointerCaptureLostEventArgs e)
        {
            base.OnPointerCaptureLost(e);
            _isMoving = false;
        }

        /// <summary>
        /// Asks for Thickness along the panel axis and zero across it, leaving the cross size to
        /// arrange; outside a panel, the splitter asks for no space.
        /// </summary>
        protected override Size MeasureOverride(Size availableSize)
        {
            RealSizeStackPanel? panel = GetPanel();
            if (panel != null)
            {
                if (panel.Orientation == Orientation.Vertical)
                {
                    return new Size(0, Thickness);
                }
                else
                {
                    return new Size(Thickness, 0);
                }
            }
            return default;
        }

        /// <summary>
        /// Size, cursor and pseudo-class depend on the panel's orientation, so they are set only
        /// once the panel can be found.
        /// </summary>
        protected override void OnAttachedToVisualTree(VisualTreeAttachmentEventArgs e)
        {
            base.OnAttachedToVisualTree(e);
            var panel = GetPanel();
            if (panel == null)
            {
                return;
            }

            UpdateHeightOrWidth();
        }

        /// <summary>
        /// Returns the pane after this splitter, unwrapped from its presenter. For the last child,
        /// the index runs past the end; the exception is caught, its message is written to the
        /// console, and null is returned.
        /// </summary>
        private Control? FindNextChild(RealSizeStackPanel? panel)
        {
            try
            {
                if (panel?.Children == null || panel.Children.Count == 0)
                {
                    return null;
                }

                global::Avalonia.Controls.Controls children = panel.Children;
                int next;

                if (Parent is ContentPresenter presenterParent)
                {
                    next = children.IndexOf(presenterParent) + 1;
                }
                else
                {
                    next = children.IndexOf(this) + 1;
                }

                Control nextElement = children[next];

                if (nextElement is ContentPresenter presenter)
                {
                    if (presenter.Child is null)
                    {
                        // HACK
                        presenter.UpdateChild();
                    }
                    return presenter.Child;
                }

                return nextElement;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Moves dragDelta between the pane before the splitter and the pane after it while keeping
        /// their sum unchanged, so AssignRealSize finds no gap or overflow to spread.
        /// </summary>
        private void SetTargetRealSize(double dragDelta)
        {
            Control? target = GetTargetElement();
            RealSizeStackPanel? panel = GetPanel();

            if (target == null || panel == null)
            {
                return;
            }

            Control? next = FindNextChild(panel);

            double first = GetControlRealSize(target);
            double second = next != null ? GetControlRealSize(next) : double.NaN;

            double remaining = dragDelta;

            // The step is first cut so neither pane drops below zero. With no next pane, second is
            // NaN, the comparisons are false, and only the target is resized.
            if (first + remaining < 0)
            {
                remaining = -first;
            }
            if (second - remaining < 0)
            {
                remaining = second;
            }

            first += remaining;
            second -= remaining;

            // The minimum is read on the splitter itself, where it can come from an inherited
            // value, not from the two panes.
            double minimum = (panel.Orientation == Orientation.Horizontal ? GetValue(MinimumRealWidthProperty) : GetValue(MinimumRealHeightProperty));

            // Only one side is corrected: a pane below the minimum is raised to it by taking the
            // shortfall from the other. E.g. vertical, minimum 80, panes 100 and 200, delta -50:
            // first becomes 50 and second 250, then first returns to 80 and second to 220, so the
            // drag moves only 20.
            if (first < minimum)
            {
                remaining = first - minimum;
                second += remaining;
                first -= remaining;
            }
            else if (second < minimum)
            {
                remaining = second - minimum;
                second -= remaining;
                first += remaining;
            }

            // target and next are already the unwrapped panes, so RealSize is set on them
            // directly.
            SetRealSize(target, first);
            if (next is not null) SetRealSize(next, second);

            // Relayout lets the panel apply the new sizes through AssignRealSize.
            panel.InvalidateMeasure();
            panel.InvalidateArrange();
        }

        /// <summary>
        /// Fixes the splitter's length along the axis to Thickness, leaves the cross length
        /// automatic, and picks a matching resize cursor and pseudo-class for styling.
        /// </summary>
        private void UpdateHeightOrWidth()
        {
            RealSizeStackPanel? panel = GetPanel();
            if (panel != null)
            {
                if (panel.Orientation == Orientation.Vertical)
                {
                    Height = Thickness;
                    Width = double.NaN;
                    Cursor = new Cursor(StandardCursorType.SizeNorthSouth);
                    PseudoClasses.Add(":vertical");
                }
                else
                {
                    Width = Thickness;
                    Height = double.NaN;
                    Cursor = new Cursor(StandardCursorType.SizeWestEast);
                    PseudoClasses.Add(":horizontal");
                }
            }
        }

        /// <summary>
        /// Finds the owning panel either directly as visual parent or through a wrapping
        /// ContentPresenter; any other parent gives null.
        /// </summary>
        private RealSizeStackPanel? GetPanel()
        {
            if (Parent is ContentPresenter presenter)
            {
                if (presenter.GetVisualParent() is RealSizeStackPanel parent)
                {
                    return parent;
                }
            }
            else if (this.GetVisualParent() is RealSizeStackPanel parent)
            {
                return parent;
            }

            return null;
        }

        /// <summary>
        /// Returns the pane just before the splitter. In the wrapped case, any Panel is accepted as
        /// owner, and the previous sibling must itself be a ContentPresenter whose Child is
        /// returned. A splitter at index 0 has no target and yields null.
        /// </summary>
        private Control? GetTargetElement()
        {
            if (Parent is ContentPresenter presenter)
            {
                var panel = presenter.GetVisualParent() as Panel;
                if (panel is null)
                {
                    return null;
                }

                var parentControl = Parent as Control;
                var parentIndex = parentControl is null ? -1 : panel.Children.IndexOf(parentControl);

                if (parentIndex > 0 && panel.Children.Count > 0)
                {
                    if (panel.Children[parentIndex - 1] is ContentPresenter presenterChild)
                    {
                        return presenterChild.Child;
                    }
                    return null;
                }
            }
            else
            {
                var panel = GetPanel();
                if (panel is not null)
                {
                    var currentIndex = panel.Children.IndexOf(this);
                    if (currentIndex > 0 && panel.Children.Count > 0)
                    {
                        return panel.Children[currentIndex - 1];
                    }
                }
            }

            return null;
        }
    }
}
