/*
 * Drag feedback for WPF: an adorner that draws a picture of the dragged element at the mouse
 * position each time it renders. The cursor position is read through the Win32 helper in screen
 * coordinates and converted to this adorner's coordinates.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Documents;

namespace DragDrop
{
    public class DragDropAdorner : Adorner
    {
        private FrameworkElement mDraggedElement = null;
        public DragDropAdorner(UIElement parent)
            : base(parent)
        {
            // Hit testing is turned off so the picture under the cursor never catches the mouse or
            // drop events meant for elements beneath it. The parent is kept only if it is a
            // FrameworkElement, because its ActualWidth and ActualHeight size the picture.
            this.IsHitTestVisible = false; mDraggedElement = parent as FrameworkElement;
        }
        protected override void OnRender(DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);
            if (mDraggedElement != null)
            {
                Win32.POINT w32Mouse = new Win32.POINT();
                if (Win32.GetCursorPos(ref w32Mouse))
                {
                    // GetCursorPos gives screen pixels; PointFromScreen converts them so the
                    // picture's top-left corner sits at the cursor.
                    Point mouse = this.PointFromScreen(new Point(w32Mouse.X, w32Mouse.Y));
                    Rect rect = new Rect(mouse.X,
                    mouse.Y,
                    mDraggedElement.ActualWidth,
                    mDraggedElement.ActualHeight);
                    drawingContext.PushOpacity(1);
                    // The system highlight brush is drawn first as a background, so transparent
                    // parts of the element show the highlight colour; if no such resource is
                    // found, only the element's picture is drawn.
                    Brush highlight = mDraggedElement.TryFindResource(SystemColors.HighlightBrushKey) as Brush;
                    if (highlight != null)
                        drawingContext.DrawRectangle(highlight, new Pen(Brushes.Transparent, 0.0d), rect);
                    drawingContext.DrawRectangle(new VisualBrush(mDraggedElement), new Pen(Brushes.Transparent, 0.0d), rect);
                    // Pop matches the PushOpacity above so the opacity does not leak into later
                    // drawing.
                    drawingContext.Pop();
                }
            }
        }
    }
}
