/*
 * Contract for an outline shape: a containment test, direction queries from a point and current
 * direction, and stepping forward or back from a GetPosition object passed by reference.
 */
using System;
using System.Drawing;

namespace ComicsEditor
{
    public interface IShape
    {
        Point TopLeft { get; }
        bool Contains(Point p);
        int GetOutsideDir(Point p, int curDir);
        int GetOutsideCWDir(Point p, int curDir);
        int GetInsideDir(Point p, int curDir);
        int GetInsideCWDir(Point p, int curDir);
        Object GetPosition(Point p);
        Point NextPoint(ref Object position);
        Point PrevPoint(ref Object position);
    }
}
