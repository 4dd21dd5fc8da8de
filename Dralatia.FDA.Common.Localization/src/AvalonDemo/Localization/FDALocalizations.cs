using System.Composition;


namespace AvalonDemo.Localization
{
    using Meshmakers.Common.Shared.Localization;
    using Dralatia.FDA.Common.Localization;

    /// <summary>
    /// Localization extension.
    /// </summary>
    [Export(typeof(ILocalizationProvider))]
    [Shared]
    public class FDALocalizations : LocalizationProviderBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FDALocalizations"/> class.
        /// </summary>
        public FDALocalizations() : base(typeof(Resources).Assembly, "Dralatia.FDA.Common.Localization.Images.{0}")
        {
        }

        /// <summary>
        /// Tries the get.
        /// </summary>
        /// <param name="keyName">Name of the key.</param>
        /// <param name="resource">The resource.</param>
        /// <returns>
        ///   <c>true</c> if we found the item, otherwise <c>false</c>.
        /// </returns>
        public override bool TryGet(string keyName, out object resource)
        {
            if (base.TryGet(keyName, out resource))
            {
                return true;
            }

            resource = Dralatia.FDA.Common.Localization.Resources.ResourceManager.GetObject(keyName, CurrentCultureInfo);
            return resource != null;
        }

        /// <summary>
        /// Gets the priority.
        /// </summary>
        /// <value>
        /// The priority.
        /// </value>
        public override int Priority
        {
            get
            { 
                return 1; 
            }
        }
    }
}
