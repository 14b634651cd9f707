// Stand-in for TextMeshPro, Unity's text package, which no registry serves: only what the scripts in src/Assets use.
namespace TMPro
{
    public class TMP_Text
    {
        public string text;
    }

    public class TMP_Dropdown
    {
        /// <summary>
        /// Setting value here raises no change event, unlike TextMeshPro's dropdown.
        /// </summary>
        public int value;
    }
}
