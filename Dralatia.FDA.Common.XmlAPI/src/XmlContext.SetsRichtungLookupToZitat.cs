/*
 * Gives the context one queryable set for each of a long series of object-model types, as one part
 * of a partial class that implements IContext. Every property reads its rows from the shared
 * m_dataProvider by calling GetData with its own element type, then passes the result to
 * AsQueryable so callers can compose LINQ queries on it. No property stores its result, so every
 * read asks the provider again, and the data seen depends entirely on what the provider returns.
 * The properties take no arguments, apply no filter, and do not depend on each other or on any
 * call order.
 */
namespace Dralatia.FDA.Common.XmlAPI
{
    using System.Linq;
    using ObjectModel;

    public partial class XmlContext : IContext
    {
        /// <summary>
        /// This property is expression-bodied, so GetData runs on every access. A caller that
        /// builds several queries over one set can keep the returned IQueryable in a local rather
        /// than reading the property each time. AsQueryable returns the source unchanged if it
        /// already implements IQueryable&lt;T&gt;; otherwise it wraps the sequence so that queries
        /// run as LINQ to Objects in memory.
        /// </summary>
        public IQueryable<RichtungLookup> RichtungLookupSet => m_dataProvider.GetData<RichtungLookup>().AsQueryable();

        public IQueryable<Risiko> RisikoSet => m_dataProvider.GetData<Risiko>().AsQueryable();

        public IQueryable<RisikoLookup> RisikoLookupSet => m_dataProvider.GetData<RisikoLookup>().AsQueryable();

        public IQueryable<SeiteLookup> SeiteLookupSet => m_dataProvider.GetData<SeiteLookup>().AsQueryable();

        public IQueryable<SohlenverbauLookup> SohlenverbauLookupSet => m_dataProvider.GetData<SohlenverbauLookup>().AsQueryable();

        public IQueryable<StaatLookup> StaatLookupSet => m_dataProvider.GetData<StaatLookup>().AsQueryable();

        public IQueryable<StatusFDAFDB> StatusFDAFDBSet => m_dataProvider.GetData<StatusFDAFDB>().AsQueryable();

        public IQueryable<StatusLookup> StatusLookupSet => m_dataProvider.GetData<StatusLookup>().AsQueryable();

        public IQueryable<StelleArtLookup> StelleArtLookupSet => m_dataProvider.GetData<StelleArtLookup>().AsQueryable();

        /// <summary>
        /// The generic argument to GetData sets the element type of the result, so it must match
        /// the declared property type or the expression will not compile.
        /// </summary>
        public IQueryable<StreckeDetail> StreckeDetailSet => m_dataProvider.GetData<StreckeDetail>().AsQueryable();

        public IQueryable<StreckeInfo> StreckeInfoSet => m_dataProvider.GetData<StreckeInfo>().AsQueryable();

        /// <summary>
        /// View types are fetched through the same GetData call as the other types; nothing here
        /// treats them differently.
        /// </summary>
        public IQueryable<StreckeLeitbildView> StreckeLeitbildViewSet => m_dataProvider.GetData<StreckeLeitbildView>().AsQueryable();

        public IQueryable<StreckeListView> StreckeListViewSet => m_dataProvider.GetData<StreckeListView>().AsQueryable();

        public IQueryable<StreckenGISLinesView> StreckenGISLinesViewSet => m_dataProvider.GetData<StreckenGISLinesView>().AsQueryable();

        public IQueryable<StreckenGISPointsView> StreckenGISPointsViewSet => m_dataProvider.GetData<StreckenGISPointsView>().AsQueryable();

        public IQueryable<StreckenGISView> StreckenGISViewSet => m_dataProvider.GetData<StreckenGISView>().AsQueryable();

        public IQueryable<StreckePosition> StreckePositionSet => m_dataProvider.GetData<StreckePosition>().AsQueryable();

        public IQueryable<StreckeSee> StreckeSeeSet => m_dataProvider.GetData<StreckeSee>().AsQueryable();

        public IQueryable<StroemungsGeschwLookup> StroemungsGeschwLookupSet => m_dataProvider.GetData<StroemungsGeschwLookup>().AsQueryable();

        public IQueryable<StroemungsgildeLookup> StroemungsgildeLookupSet => m_dataProvider.GetData<StroemungsgildeLookup>().AsQueryable();

        public IQueryable<StromartLookup> StromartLookupSet => m_dataProvider.GetData<StromartLookup>().AsQueryable();

        public IQueryable<StrukturgueteLookup> StrukturgueteLookupSet => m_dataProvider.GetData<StrukturgueteLookup>().AsQueryable();

        public IQueryable<TiefenMessung> TiefenMessungSet => m_dataProvider.GetData<TiefenMessung>().AsQueryable();

        public IQueryable<ToleranzLookup> ToleranzLookupSet => m_dataProvider.GetData<ToleranzLookup>().AsQueryable();

        public IQueryable<TruebungLookup> TruebungLookupSet => m_dataProvider.GetData<TruebungLookup>().AsQueryable();

        public IQueryable<UferBestockungLookup> UferBestockungLookupSet => m_dataProvider.GetData<UferBestockungLookup>().AsQueryable();

        public IQueryable<UferseiteLookupLookup> UferseiteLookupLookupSet => m_dataProvider.GetData<UferseiteLookupLookup>().AsQueryable();

        public IQueryable<UferVerbLateralLookup> UferVerbLateralLookupSet => m_dataProvider.GetData<UferVerbLateralLookup>().AsQueryable();

        public IQueryable<UnplausibelUrsacheLookup> UnplausibelUrsacheLookupSet => m_dataProvider.GetData<UnplausibelUrsacheLookup>().AsQueryable();

        public IQueryable<Wanderhindernis> WanderhindernisSet => m_dataProvider.GetData<Wanderhindernis>().AsQueryable();

        public IQueryable<WanderhindernisTypLookup> WanderhindernisTypLookupSet => m_dataProvider.GetData<WanderhindernisTypLookup>().AsQueryable();

        public IQueryable<WasserFuehrungLookup> WasserFuehrungLookupSet => m_dataProvider.GetData<WasserFuehrungLookup>().AsQueryable();

        public IQueryable<WasserGueteLookup> WasserGueteLookupSet => m_dataProvider.GetData<WasserGueteLookup>().AsQueryable();

        public IQueryable<WassertiefeLookup> WassertiefeLookupSet => m_dataProvider.GetData<WassertiefeLookup>().AsQueryable();

        public IQueryable<WissFamilieLookup> WissFamilieLookupSet => m_dataProvider.GetData<WissFamilieLookup>().AsQueryable();

        /// <summary>
        /// If GetData returns null for a type, AsQueryable throws ArgumentNullException when the
        /// property is read. An empty sequence gives an empty queryable instead.
        /// </summary>
        public IQueryable<Zitat> ZitatSet => m_dataProvider.GetData<Zitat>().AsQueryable();
    }
}
