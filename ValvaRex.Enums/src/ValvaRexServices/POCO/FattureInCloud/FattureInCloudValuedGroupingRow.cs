/*
 * Declares a flat row type with ninety-three get/set properties, each typed by its own class.
 * Every slot is a separate reference that stays null until assigned, so a missing value shows up
 * as null rather than as an empty or default value. Several properties share a prefix: fourteen
 * start with PA, seventeen with ListaArticoli_, four with ListaPagamenti_, four with
 * ExtraAnagrafica_ or Mostra, and ten with Ddt. The prefix is what keeps same-named values apart.
 */
namespace ValvaRex.Enums.ValvaRexServices.POCO.FattureInCloud
{
    /// <summary>
    /// Holds values only: it has no constructor, methods or validation, so nothing here fills the
    /// properties, checks them against one another, or requires any of them to be set.
    /// </summary>
    public class FattureInCloudValuedGroupingRow
    {
        /// <summary>
        /// Property names mostly match their type names; where a property has an underscore, as in
        /// ExtraAnagrafica_Fax, the type name drops it (ExtraAnagraficaFax).
        /// </summary>
        public SplitPayment                       SplitPayment                           { get; set; }
        public ExtraAnagraficaFax                 ExtraAnagrafica_Fax                    { get; set; }
        public ExtraAnagraficaTel                 ExtraAnagrafica_Tel                    { get; set; }
        public ExtraAnagraficaMail                ExtraAnagrafica_Mail                   { get; set; }
        /// <summary>
        /// PA stands alone at the end of this group alongside thirteen PA-prefixed properties. Each
        /// is a separate slot, so setting PA does not set or clear any PA-prefixed value.
        /// </summary>
        public PABeneficiario                     PABeneficiario                         { get; set; }
        public PAIban                             PAIban                                 { get; set; }
        public PAIstitutoCredito                  PAIstitutoCredito                      { get; set; }
        public PAModalitaPagamento                PAModalitaPagamento                    { get; set; }
        public PAEsigibilita                      PAEsigibilita                          { get; set; }
        public PAPec                              PAPec                                  { get; set; }
        public PACodice                           PACodice                               { get; set; }
        public PACig                              PACig                                  { get; set; }
        public PACup                              PACup                                  { get; set; }
        /// <summary>
        /// PAData, DdtData and the bare Data property are three distinct slots of three distinct
        /// types, even though they share the Data suffix.
        /// </summary>
        public PAData                             PAData                                 { get; set; }
        public PANumero                           PANumero                               { get; set; }
        public PATipo                             PATipo                                 { get; set; }
        public PATipoCliente                      PATipoCliente                          { get; set; }
        public PA                                 PA                                     { get; set; }
        /// <summary>
        /// Eight properties carry the Ddt prefix here, and DdtIdTemplate and the bare Ddt property
        /// sit further down. Nothing ties them to one another, so a row can carry Ddt-prefixed
        /// values whatever Ddt holds.
        /// </summary>
        public DdtAnnotazioni                     DdtAnnotazioni                         { get; set; }
        public DdtTrasportatore                   DdtTrasportatore                       { get; set; }
        public DdtLuogo                           DdtLuogo                               { get; set; }
        public DdtCausale                         DdtCausale                             { get; set; }
        public DdtPeso                            DdtPeso                                { get; set; }
        public DdtColli                           DdtColli                               { get; set; }
        public DdtData                            DdtData                                { get; set; }
        public DdtNumero                          DdtNumero                              { get; set; }
        /// <summary>
        /// The four ListaPagamenti_ properties are single slots on the row, and their order here
        /// has no effect on anything in this class.
        /// </summary>
        public ListaPagamentiDataSaldo            ListaPagamenti_DataSaldo               { get; set; }
        public ListaPagamentiMetodo               ListaPagamenti_Metodo                  { get; set; }
        public ListaPagamentiImporto              ListaPagamenti_Importo                 { get; set; }
        public ListaPagamentiDataScadenza         ListaPagamenti_DataScadenza            { get; set; }
        /// <summary>
        /// The seventeen ListaArticoli_ properties follow the same underscore pattern as the
        /// payment group. ListaArticoli_Nome and ListaArticoli_Id are separate from the row-level
        /// Nome and the IdCliente and IdFornitore slots.
        /// </summary>
        public ListaArticoliMagazzino             ListaArticoli_Magazzino                { get; set; }
        public ListaArticoliInDdt                 ListaArticoli_InDdt                    { get; set; }
        public ListaArticoliScontoRosso           ListaArticoli_ScontoRosso              { get; set; }
        public ListaArticoliOrdine                ListaArticoli_Ordine                   { get; set; }
        public ListaArticoliApplicaRaContributi   ListaArticoli_ApplicaRaContributi      { get; set; }
        public ListaArticoliSconto                ListaArticoli_Sconto                   { get; set; }
        public ListaArticoliTassabile             ListaArticoli_Tassabile                { get; set; }
        public ListaArticoliCodIva                ListaArticoli_CodIva                   { get; set; }
        public ListaArticoliPrezzoLordo           ListaArticoli_PrezzoLordo              { get; set; }
        public ListaArticoliPrezzoNetto           ListaArticoli_PrezzoNetto              { get; set; }
        public ListaArticoliCategoria             ListaArticoli_Categoria                { get; set; }
        public ListaArticoliDescrizione           ListaArticoli_Descrizione              { get; set; }
        public ListaArticoliQuantita              ListaArticoli_Quantita                 { get; set; }
        public ListaArticoliUm                    ListaArticoli_Um                       { get; set; }
        public ListaArticoliNome                  ListaArticoli_Nome                     { get; set; }
        public ListaArticoliCodice                ListaArticoli_Codice                   { get; set; }
        public ListaArticoliId                    ListaArticoli_Id                       { get; set; }
        /// <summary>
        /// The four Mostra properties each have their own type, so each can be set or left null
        /// independently.
        /// </summary>
        public MostraBottoneNotifica              MostraBottoneNotifica                  { get; set; }
        public MostraBottoneBonifico              MostraBottoneBonifico                  { get; set; }
        public MostraBottonePaypal                MostraBottonePaypal                    { get; set; }
        public MostraTotali                       MostraTotali                           { get; set; }
        /// <summary>
        /// MetodoDescN and MetodoTitoloN are kept under these exact names, paired with
        /// MetodoPagamento.
        /// </summary>
        public MetodoDescN                        MetodoDescN                            { get; set; }
        public MetodoTitoloN                      MetodoTitoloN                          { get; set; }
        public MetodoPagamento                    MetodoPagamento                        { get; set; }
        public MostraInfoPagamento                MostraInfoPagamento                    { get; set; }
        /// <summary>
        /// There are three template slots here, FtaccIdTemplate, DdtIdTemplate and IdTemplate, each
        /// of its own type, so a value in one is never seen through another.
        /// </summary>
        public FtaccIdTemplate                    FtaccIdTemplate                        { get; set; }
        public DdtIdTemplate                      DdtIdTemplate                          { get; set; }
        public IdTemplate                         IdTemplate                             { get; set; }
        /// <summary>
        /// Ftacc and Ddt stand apart from their IdTemplate counterparts above and from the
        /// Ddt-prefixed properties.
        /// </summary>
        public Ftacc                              Ftacc                                  { get; set; }
        public Ddt                                Ddt                                    { get; set; }
        public NascondiScadenza                   NascondiScadenza                       { get; set; }
        public Note                               Note                                   { get; set; }
        public CentroCosto                        CentroCosto                            { get; set; }
        public CentroRicavo                       CentroRicavo                           { get; set; }
        public OggettoInterno                     OggettoInterno                         { get; set; }
        public OggettoVisibile                    OggettoVisibile                        { get; set; }
        public MarcaBollo                         MarcaBollo                             { get; set; }
        public RitAltra                           RitAltra                               { get; set; }
        public ImponibileRitenuta                 ImponibileRitenuta                     { get; set; }
        public RitAcconto                         RitAcconto                             { get; set; }
        public Cassa                              Cassa                                  { get; set; }
        public Rivalsa                            Rivalsa                                { get; set; }
        public PrezziIvati                        PrezziIvati                            { get; set; }
        /// <summary>
        /// ValutaCambio and Valuta are separate slots, so either may be null while the other is
        /// set.
        /// </summary>
        public ValutaCambio                       ValutaCambio                           { get; set; }
        public Valuta                             Valuta                                 { get; set; }
        /// <summary>
        /// This property has the same name as its type, which C# allows; inside this class, the
        /// context decides whether Data means the property or the type.
        /// </summary>
        public Data                               Data                                   { get; set; }
        /// <summary>
        /// Numero here is distinct from PANumero and DdtNumero, each held in its own typed slot.
        /// </summary>
        public Numero                             Numero                                 { get; set; }
        /// <summary>
        /// SalvaAnagrafica and AutocompilaAnagrafica are independent slots with no link here to the
        /// ExtraAnagrafica_ properties.
        /// </summary>
        public SalvaAnagrafica                    SalvaAnagrafica                        { get; set; }
        public AutocompilaAnagrafica              AutocompilaAnagrafica                  { get; set; }
        /// <summary>
        /// Cf and Piva are each held in their own typed slot, separate from each other.
        /// </summary>
        public Cf                                 Cf                                     { get; set; }
        public Piva                               Piva                                   { get; set; }
        public Lingua                             Lingua                                 { get; set; }
        /// <summary>
        /// PaeseIso and Paese are separate slots, and nothing here keeps them consistent.
        /// </summary>
        public PaeseIso                           PaeseIso                               { get; set; }
        public Paese                              Paese                                  { get; set; }
        /// <summary>
        /// The five Indirizzo-prefixed properties are separate slots with no combined form on this
        /// row.
        /// </summary>
        public IndirizzoExtra                     IndirizzoExtra                         { get; set; }
        public IndirizzoProvincia                 IndirizzoProvincia                     { get; set; }
        public IndirizzoCitta                     IndirizzoCitta                         { get; set; }
        public IndirizzoCap                       IndirizzoCap                           { get; set; }
        public IndirizzoVia                       IndirizzoVia                           { get; set; }
        /// <summary>
        /// Nome is the row-level slot, distinct from ListaArticoli_Nome.
        /// </summary>
        public Nome                               Nome                                   { get; set; }
        /// <summary>
        /// IdFornitore and IdCliente are separate slots, so a row can carry both, either or
        /// neither.
        /// </summary>
        public IdFornitore                        IdFornitore                            { get; set; }
        public IdCliente                          IdCliente                              { get; set; }
        /// <summary>
        /// TipoDoc is the last slot; property order here has no effect on behaviour.
        /// </summary>
        public TipoDoc                            TipoDoc                                { get; set; }
    }
}
