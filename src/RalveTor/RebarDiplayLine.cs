/*
 * Declares a callback type that receives a line count and a boolean.
 */
using System.Windows.Forms;

namespace RalveTor
{
    public delegate void DoubleClickLineEvent(int lineCount, bool type);

}
