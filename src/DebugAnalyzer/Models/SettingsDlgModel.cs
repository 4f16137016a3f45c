/*
 * An empty model class: no fields, and its constructor does nothing.
 */
namespace DebugAnalyzer.Models
{
    public class SettingsDlgModel
    {
        public SettingsDlgModel()
        {
        }
    }
}
