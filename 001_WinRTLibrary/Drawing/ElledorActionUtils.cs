using System;

namespace Stimulsoft.Base.Drawing
{
    /// <summary>
    /// Helpers that find the action a pointer position stands for.
    /// </summary>
    public static class ElledorActionUtils
    {
        #region Methods
        /// <summary>
        /// Returns whether the point (x, y) lies in the square grip of the given size that ends at the corner (left, top):
        /// the grip out of the top left corner of a selected component moves it, the grip out of its bottom right
        /// corner (asked with the corner moved by the size) resizes it.
        /// </summary>
        public static bool PointInEdge(double x, double y, double left, double top, double size)
        {
            // Both edges count. With size 4 and corner (10, 10), x and y from 6 to 10 inclusive
            // are in.
            return x >= left - size && x <= left && y >= top - size && y <= top;
        }

        /// <summary>
        /// Returns the action of a point on a component: near an edge or a corner of a selected component that may
        /// change its size, the resize along that edge or corner; inside its select rectangle, moving a selected
        /// component or selecting another one; else none.
        /// </summary>
        /// <param name="size">How near, in the units of the rectangles, a point must be to an edge.</param>
        /// <param name="rect">The component's rectangle, whose edges resize it.</param>
        /// <param name="selectRect">The rectangle that selects the component (it may hold a header over it).</param>
        /// <param name="isSelected">Whether the component is selected.</param>
        /// <param name="isLocked">Whether the component may not change its size.</param>
        public static ElledorAction PointInRect(double size, double x, double y, RectangleD rect, RectangleD selectRect, bool isSelected, bool isLocked)
        {
            // A component that is unselected or may not change its size never gets a resize action
            // and falls to the select rectangle test.
            if (isSelected && !isLocked)
            {
                // The bands reach size beyond the rectangle, so a point just outside a corner
                // still counts. With X 10, Width 100 and size 3, x runs from 7 to 113.
                bool nearX = x >= rect.X - size && x <= rect.X + rect.Width + size;
                bool nearY = y >= rect.Y - size && y <= rect.Y + rect.Height + size;
                bool left = nearY && Math.Abs(x - rect.X) <= size;
                bool right = nearY && Math.Abs(x - rect.X - rect.Width) <= size;
                bool top = nearX && Math.Abs(y - rect.Y) <= size;
                bool bottom = nearX && Math.Abs(y - rect.Y - rect.Height) <= size;

                // Corners come before single edges because a corner point sets two flags. When the
                // rectangle is narrower than twice size, left and right both hold and left wins.
                if (top && left) return ElledorAction.ResizeTopLeft;
                if (top && right) return ElledorAction.ResizeTopRight;
                if (bottom && left) return ElledorAction.ResizeBottomLeft;
                if (bottom && right) return ElledorAction.ResizeBottomRight;
                if (left) return ElledorAction.ResizeLeft;
                if (right) return ElledorAction.ResizeRight;
                if (top) return ElledorAction.ResizeTop;
                if (bottom) return ElledorAction.ResizeBottom;
            }

            // Unlike RectangleD.Contains, the right and bottom edges count here.
            if (x < selectRect.X || x > selectRect.X + selectRect.Width || y < selectRect.Y || y > selectRect.Y + selectRect.Height)
                return ElledorAction.None;

            return isSelected ? ElledorAction.MoveComponent : ElledorAction.Select;
        }
        #endregion
    }
}
