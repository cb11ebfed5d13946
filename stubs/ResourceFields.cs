// Stands in for Syncfusion Essential JS 1's ResourceFields (Syncfusion.JavaScript.Models),
// whose server library no registry serves: only the members this app uses.
namespace Syncfusion.JavaScript.Models
{
    public class ResourceFields
    {
        public string Id { get; set; }
        public string Text { get; set; }
        public string Color { get; set; }
    }
}
