/*
 * Base class for models that carry a list of authors. It builds one short string of their names
 * for display.
 */
using System.Collections.Generic;
using System.Linq;

using VELRATO.TorvoVio.AndroidApp.Extensions;

namespace VELRATO.TorvoVio.AndroidApp.Models.Base
{
    public abstract class HaveAuthorModels
    {
        public List<AuthorModel> AuthorModels { get; set; }
        public string AuthorsString
        {
            get
            {
                // A null or empty list gives an empty string; otherwise names are joined with a
                // comma and no space, then cut by Truncate(35, true).
                return AuthorModels == null || !AuthorModels.Any() ? string.Empty : string.Join(",", AuthorModels.Select(i => i.Name)).Truncate(35, true);
            }
        }
    }
}
