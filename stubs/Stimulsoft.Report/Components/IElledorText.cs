// Stand-in for the report engine: a component that shows a text.
namespace Stimulsoft.Report.Components
{
    public interface IElledorText
    {
        ElledorExpression Text { get; set; }

        /// <summary>
        /// Sets the text (its expression's value).
        /// </summary>
        void SetTextInternal(string text);
    }
}
