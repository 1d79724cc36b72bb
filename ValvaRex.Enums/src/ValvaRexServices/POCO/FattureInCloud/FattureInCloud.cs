using Newtonsoft.Json;
using System;

namespace ValvaRex.Enums.ValvaRexServices.POCO.FattureInCloud
{
    /// <summary>
    /// Maps each request field of the invoicing service onto a holder object. The JSON names come
    /// from the JsonProperty attributes, not from the C# property names. For example,
    /// ListaArticoli_Id is written as "Lista_Articoli_Id", so renaming a property does not change
    /// the request, but editing an attribute string does. Every property is a separate subclass of
    /// POCO.Data, so a value meant for one field cannot be assigned to another field by mistake.
    /// With Newtonsoft's default settings, a property left unset is written as null rather than
    /// omitted. Whether the service treats that null like a missing optional field depends on how
    /// the serializer is configured where this object is sent.
    /// </summary>
    public class FattureInCloudMapping
    {
        //OK Obbligatorio.
        [JsonProperty("Id_Cliente")]
        public IdCliente Id_Cliente { get; set; }
        //OK Obbligatorio
        [JsonProperty("Id_Fornitore")]
        public IdFornitore Id_Fornitore { get; set; }
        //OK Facoltativo. Tipologia documento da creare.
        [JsonProperty("Tipo_Doc")]
        public TipoDoc Tipo_Doc { get; set; }
        //Facoltativo. Max 100 caratteri. Nome in anagrafica del cliente.
        [JsonProperty("Nome")]
        public Nome Nome { get; set; }
        //OK Utilizzata solo per il cliente. Via, civico, e (eventuali) altri info indirizzo.
        [JsonProperty("Indirizzo_Via")]
        public IndirizzoVia Indirizzo_Via { get; set; }
        //OK Utilizzata solo per il cliente. CAP.
        [JsonProperty("Indirizzo_Cap")]
        public IndirizzoCap Indirizzo_Cap { get; set; }
        //OK Utilizzata solo per il cliente. Città.
        [JsonProperty("Indirizzo_Citta")]
        public IndirizzoCitta Indirizzo_Citta { get; set; }
        //OK Utilizzata solo per il cliente. Provincia.
        [JsonProperty("Indirizzo_Provincia")]
        public IndirizzoProvincia Indirizzo_Provincia { get; set; }
        //OK Utilizzata solo per il cliente. Secondo indirizzo (eventuale).
        [JsonProperty("Indirizzo_Extra")]
        public IndirizzoExtra Indirizzo_Extra { get; set; }
        //Facoltativo. Paese per il cliente (es. Italia).
        [JsonProperty("Paese")]
        public Paese Paese { get; set; }
        //Facoltativo. Paese per il cliente: lo standard ISO ISO 3166-1 alpha 2. In Italia il valore è IT
        [JsonProperty("Paese_Iso")]
        public PaeseIso Paese_Iso { get; set; }
        //Facoltativo. Sigla lingua cliente: IT, PL, DE, EN.
        [JsonProperty("Lingua")]
        public Lingua Lingua { get; set; }
        //Facoltativo. Partita IVA in formato numerico senza spazi o trattini, max 15 caratteri.
        [JsonProperty("Piva")]
        public Piva Piva { get; set; }
        //Facoltativo. Codice Fiscale o altro identificativo fiscale max 25 caratteri. 
        [JsonProperty("Cf")]
        public Cf Cf { get; set; }
        //ok. Facoltativo. Se settato a 1 inserisce in fattura i dati di anagrafica (che saranno anche aggiornati qualora siano stati modificati).
        [JsonProperty("Autocompila_Anagrafica")]
        public AutocompilaAnagrafica Autocompila_Anagrafica { get; set; }
        //OK Facoltativo. Se settato a 1 e l'anagrafica non esiste in FattureInCloud, la crea. Utile per un cliente nuovo gestito dal gestionale.
        [JsonProperty("Salva_Anagrafica")]
        public SalvaAnagrafica Salva_Anagrafica { get; set; }
        //         OK Numero Fattura.Facoltativo, ma fortemente consigliato.Se invio il numero, il campo "progressivo annuale fatture" viene ignorato. Consigliato usarlo sempre. FORMATO: 2 numeri taglio: / oppure - 3 numeri. 2020/2000 *la lunghezza totale della stringa di dati per riempire i campi “Numero Fattura” va dai 5 ai 10 caratteri, compresi 2 o 3 caratteri utili a separare la sezione e ad assicurarsi di non avere doppioni: per esempio, 112/345, 7/2020356 e 345-65 sono tutti formati accettabili. Lo zero non significativo, cioè non utile a raggiungere il minimo di 5 caratteri, non viene considerato nel conteggio.
        [JsonProperty("Numero")]
        public Numero Numero { get; set; }
        //OK Facoltativo, ma fortemente consigliato. La data da inserire in fattura se mancante, è la data di creazione, ovvero la data di inserimento nel database del gestionale da cui parte la richiesta di fattura.
        [JsonProperty("Data")]
        public Data Data { get; set; }
        //Facoltativo. Sigla (EUR). Default EUR. Se ci sono caratteri maggiori di 3 viene ignorato.
        [JsonProperty("Valuta")]
        public Valuta Valuta { get; set; }
        //Facoltativo. Da specificarsi in abbinamento al valore se diverso da 1. Se non specificato ma la sigla è nota, viene calcolato automaticamente.
        [JsonProperty("Valuta_Cambio")]
        public ValutaCambio Valuta_Cambio { get; set; }
        //         Facoltativo. Default 1. Specifica se i prezzi sono prezzi netti (1) o prezzi lordi(0).
        [JsonProperty("Prezzi_Ivati")]
        public PrezziIvati Prezzi_Ivati { get; set; }
        //Sconsigliata. Facoltativo. Valore percentuale, 10 se applica la rivalsa al 10%. Per la Rivalsa INPS percentuale che per la cassa previdenziale dei dottori commercialisti è 4%. Rivalsa applicata sul subtotale del documento. Se il valore non è codificato, o e' 0, NON viene applicata nessuna rivalsa.
        [JsonProperty("Rivalsa")]
        public Rivalsa Rivalsa { get; set; }
        //Sconsigliata. Facoltativo. Valore percentuale, 10 se applica la rivalsa al 10%. Per le Casse Previdenziali dei vari ordini professionali. Contributo applicato sul subtotale del documento e rivalsata al cliente. Viene applicato come imponibile, ovvero sommato all'imponibile. E' possibile specificare fino a due cifre decimali. Se il valore non è codificato, o e' 0, NON viene applicata nessuna cassa previdenziale.
        [JsonProperty("Cassa")]
        public Cassa Cassa { get; set; }
        //         Facoltativo. Valore percentuale, 20 se applica la ritenuta di acconto al 20% * IMPORTANTE: la ritenuta non è una aliquota Iva: la ritenuta viene sottratta dall'imponibile. Mandane solo una fra Ritenuta di acconto e Altra ritenuta.
        [JsonProperty("Rit_Acconto")]
        public RitAcconto Rit_Acconto { get; set; }
        //Facoltativo. Valore percentuale, 50 (50% ciaè metà) se previsto. Specifica il peso dell'imponibile sul quale applicare la ritenuta di acconto. A causa di un vecchio bug non è possibile mandare un valore 0. 0 viene letto come un valore 100 (100% dell'imponibile).
        [JsonProperty("Imponibile_Ritenuta")]
        public ImponibileRitenuta Imponibile_Ritenuta { get; set; }
        //Facoltativo. Valore percentuale, 50 se applica l'altra ritenuta al 50% * ATTENZIONE: la ritenuta non è una Iva, verrà sommata all'imponibile. Mandane solo una fra Ritenuta di acconto e Altra ritenuta.
        [JsonProperty("Rit_Altra")]
        public RitAltra Rit_Altra { get; set; }
        //         Facoltativo. Da mandarsi con valore 1 per specifare "si", "vero"; 0 è il valore di default se non si manda nulla.  E' possibile puntualizzare localmente l'importo dell'imposta di bollo inserendo un valore intero nei vari oggetti String (“Marca_Bollo”), 0 o più numeri decimali. Una fattura modificata manualmente per aggiornare l'importo dell'imposta di bollo rimane tale anche se in un secondo momento viene nuovamente salvata.
        [JsonProperty("Marca_Bollo")]
        public MarcaBollo Marca_Bollo { get; set; }
        //Facoltativo. Max 100 caratteri. Oggetto, verrà messo in evidenza in fattura.
        [JsonProperty("Oggetto_Visibile")]
        public OggettoVisibile Oggetto_Visibile { get; set; }
        //Facoltativo. Max 100 caratteri. E' un oggetto interno, È possibile cercare con questo oggetto.
        [JsonProperty("Oggetto_Interno")]
        public OggettoInterno Oggetto_Interno { get; set; }
        //Sconsigliata. Facoltativo. Max 30 caratteri. Centro di ricavo.
        [JsonProperty("Centro_Ricavo")]
        public CentroRicavo Centro_Ricavo { get; set; }
        //Sconsigliata. Facoltativo. Max 30 caratteri. Centro di costo.
        [JsonProperty("Centro_Costo")]
        public CentroCosto Centro_Costo { get; set; }
        //Sconsigliata. Facoltativo. Max 1000 caratteri. Note che appassiranno in fondo ai documento, in italiano. Cerca di non usare spazi doppi e lascia una parte in cui scrivere nuove note.
        [JsonProperty("Note")]
        public Note Note { get; set; }
        //OK Facoltativo. Se settato a 1 la data di scadenza e relativi importi non verranno mostrati nel PDF.
        [JsonProperty("Nascondi_Scadenza")]
        public NascondiScadenza Nascondi_Scadenza { get; set; }
        //OK Facoltativo. Se settato a 1 crea un DDT collegato al documento. Per fare la relazione col tuo gestionale è comodo passare l'ID del DDT sul gestionale come Extra_data_ddt.
        [JsonProperty("Ddt")]
        public Ddt Ddt { get; set; }
        //OK Facoltativo, ma necessario. Verrà creata una fattura di acconto collegata alla fattura proforma. Parametro da inviare solo relativamente al tipo_doc "ftpro". Per fare la relazione col tuo gestionale è comodo passare l'ID dela Fattura di  Acconto come Extra_data_fatt_acc.
        [JsonProperty("Ftacc")]
        public Ftacc Ftacc { get; set; }
        //OK Facoltativo. Per specificare il template con cui deve essere generata la fattura. Il codice deve essere mandato come numero (non come stringa). Per esempio, il template “Elegant” è il template numero 13.
        [JsonProperty("Id_Template")]
        public IdTemplate Id_Template { get; set; }
        //OK Facoltativo. Per specificare il template con cui deve essere generato il DDT (da usare in abbinamento con il parametro Ddt). Se non specificato utilizza lo stesso template FIC che è stato selezionato per la fattura (Id_Template = 0).
        [JsonProperty("Ddt_Id_Template")]
        public DdtIdTemplate Ddt_Id_Template { get; set; }
        //OK Facoltativo. Per specificare il template con cui deve essere generata la Fattura di Acconto (da usare in abbinamento con il parametro Ftacc). Se non specificato utilizza lo stesso template FIC che è stato selezionato per la fattura (Id_Template = 0).
        [JsonProperty("Ftacc_Id_Template")]
        public FtaccIdTemplate Ftacc_Id_Template { get; set; }
        //OK Facoltativo. Parametro valido solo con i tipi documento Fatture, NC e FNR. Abbinabile con il parametro Pagamento_Metodo ma non obbligatorio. Se non viene mandato il parametro Mostra_Info_Pagamento, il default è secondo ai valori:
        [JsonProperty("Mostra_Info_Pagamento")]
        public MostraInfoPagamento Mostra_Info_Pagamento { get; set; }
        //OK Facoltativo: abbinabile con il parametro Mostra_Info_Pagamento ma non obbligatorio. Rappresenta il metodo di pagamento della fattura:
        [JsonProperty("Metodo_Pagamento")]
        public MetodoPagamento Metodo_Pagamento { get; set; }
        //OK Facoltativo. In abbinamento a Metodo_DescN.
        [JsonProperty("Metodo_TitoloN")]
        public MetodoTitoloN Metodo_TitoloN { get; set; }
        //OK Facoltativo. In abbinamento a Metodo_TitoloN. Stringa di 20 caratteri da mandarsi con valori da 1 a 5
        [JsonProperty("Metodo_DescN")]
        public MetodoDescN Metodo_DescN { get; set; }
        //OK         Facoltativo. Utilizzabile se la fattura è visibile in FattureOnline. Per mostrare o meno i totali sotto alla tabella del riepilogo articoli/servizi. Da mandarsi con valore 1 per “si”, “vero”; 0 per “no”, “falso”
        [JsonProperty("Mostra_Totali")]
        public MostraTotali Mostra_Totali { get; set; }
        //OK Facoltativo. Utilizzabile se la fattura è visibile in FattureOnline. Per mostrare o meno il bottone “Paypal” alla pagina del riepilogo articoli. Da mandarsi con valore 1 per “si”, “vero”; 0 per “no”, “falso”
        [JsonProperty("Mostra_Bottone_Paypal")]
        public MostraBottonePaypal Mostra_Bottone_Paypal { get; set; }
        //OK Facoltativo. Utilizzabile se la fattura è visibile in FattureOnline. Per mostrare o meno il bottone “Bonifico” alla pagina del riepilogo articoli. Da mandarsi con valore 1 per “si”, “vero”; 0 per “no”, “falso”.
        [JsonProperty("Mostra_Bottone_Bonifico")]
        public MostraBottoneBonifico Mostra_Bottone_Bonifico { get; set; }
        //OK Facoltativo. Utilizzabile se la fattura è visibile in FattureOnline. Per mostrare o meno il bottone “Notifica Bonifico” alla pagina del riepilogo articoli. Da mandarsi con valore 1 per “si”, “vero”; 0 per “no”, “falso”
        [JsonProperty("Mostra_Bottone_Notifica")]
        public MostraBottoneNotifica Mostra_Bottone_Notifica { get; set; }
        //OK Array di Int, id in FattureInCloud per collegare un articolo di magazzino (per esempio “lista_articoli_id[1]” indica la riga uno dei prodotti e sulla riga uno devo mettere l’id in fatture in cloud dell’articolo che viene inviato).
        [JsonProperty("Lista_Articoli_Id")]
        public ListaArticoliId ListaArticoli_Id { get; set; }
        //OK Array di Stringhe, contiene i codici degli articoli (per esempio “lista_articoli_codice[0]” per indicare la prima riga). In base all’impostazione dell’account, se un articolo non esiste, viene proposto di crearlo. Se il codice è già presente il sistema provvede a calcolare il ricarico dell’ultima fattura o il ricarico inserito nelle anagrafiche del prodotto, ignorando il valore impostato da remoto.
        [JsonProperty("Lista_Articoli_Codice")]
        public ListaArticoliCodice ListaArticoli_Codice { get; set; }
        //OK Array di Stringhe. Ciascun elemento deve contenere nome di un articolo nel tuo magazzino Fatture in Cloud (per esempio “lista_articoli_nome[1]” per indicare la riga uno dei prodotti). Se la stringa è vuota non viene inserito nessun articolo, ma il campo unità di misura è comunque attivo.
        [JsonProperty("Lista_Articoli_Nome")]
        public ListaArticoliNome ListaArticoli_Nome { get; set; }
        //OK Array di Stringhe. Ciascun elemento deve contenere l'unità di misura (per esempio “lista_articoli_um[0]” per indicare la prima riga). La mancata associazione di queste informazioni, nel caso alcuni campi fossero vuoti, genera la presenza di righe non complete nella fattura.
        [JsonProperty("Lista_Articoli_Um")]
        public ListaArticoliUm ListaArticoli_Um { get; set; }
        //OK Array di Stringhe. Ciascun elemento deve contenere le quantità di un articolo in fattura, se mancante il default è 1 (per esempio “lista_articoli_quantita[1]” per indicare la riga 2 della lista). Da usare solo se l’account permette l’utilizzo di Unità di Misura e compatibile con l’utilizzo dei decimali nelle quantità.
        [JsonProperty("Lista_Articoli_Quantita")]
        public ListaArticoliQuantita ListaArticoli_Quantita { get; set; }
        //OK         Array di Stringhe, Ciascun elemento deve contenere la descrizione di un articolo da riportare in fattura(per esempio “lista_articoli_descrizione[0]” per indicare la prima riga).
        [JsonProperty("Lista_Articoli_Descrizione")]
        public ListaArticoliDescrizione ListaArticoli_Descrizione { get; set; }
        //OK Array di Stringhe, Ciascun elemento deve contenere la categoria di un servizio/item da riportare in fattura (per esempio “lista_articoli_categoria[0]” per indicare il prezzo del prodotto nella prima riga). Se nell’account di Fatture in Cloud viene definito che ad un codice debba corrispondere una categoria diversa da quella  specificata, non verrà applicata.
        [JsonProperty("Lista_Articoli_Categoria")]
        public ListaArticoliCategoria ListaArticoli_Categoria { get; set; }
        //OK Array di Stringhe, Ciascun elemento deve contenere il prezzo di una servizio/item da riportare in fattura targato netto (inteso come prezzo senza iva). In base al parametro Lista_Articoli_Prezzo_Netto o Lista_Articoli_Prezzo_Lordo valorizzato, i calcoli ed il totale saranno modificati. Se il valore è vuoto la riga viene disabilitata. (per esempio “lista_articoli_prezzo_netto[0]” per indicare il prezzo del prodotto nella a prima riga).
        [JsonProperty("Lista_Articoli_Prezzo_Netto")]
        public ListaArticoliPrezzoNetto ListaArticoli_Prezzo_Netto { get; set; }
        //Sconsigliata. Array di Stringhe, Ciascun elemento deve contenere il prezzo di una servizio/item da riportare in fattura targato lordo (inteso come prezzo con iva). In base al parametro Lista_Articoli_Prezzo_Netto o Lista_Articoli_Prezzo_Lordo valorizzato, i calcoli ed il totale saranno modificati, se il valore è vuoto la riga viene disabilitata (per esempio “lista_articoli_prezzo_lordo[1]” per indicare il prezzo del prodotto nella seconda riga).
        [JsonProperty("Lista_Articoli_Prezzo_Lordo")]
        public ListaArticoliPrezzoLordo ListaArticoli_Prezzo_Lordo { get; set; }
        //         OK Array di Stringhe, Ciascun elemento deve contenere il codice IVA di un servizio/item in fattura (per esempio “lista_articoli_cod_iva[1]” per indicare la percentuale della riga due della lista prodotti). Se il valore non è conforme a nessuna delle aliquote esistenti in FIC, viene impostata la prima della lista.
        [JsonProperty("Lista_Articoli_Cod_Iva")]
        public ListaArticoliCodIva ListaArticoli_Cod_Iva { get; set; }
        //Facoltativo. Array di Num (0/1). Per simulare un articolo fuori campo IVA in fattura se si usano le virgolette (simulazione di un articolo fuori campo IVA in fattura) passare a "0" (zero), senza virgolette (simulazione di un articolo  escluso IVA) passare a 1 (uno). Se non specificato viene considerato 1.
        [JsonProperty("Lista_Articoli_Tassabile")]
        public ListaArticoliTassabile ListaArticoli_Tassabile { get; set; }
        //Sconsigliata. Array di Stringhe, Ciascun elemento deve contenere lo sconto associato ad un articolo/servizio/item (per esempio “lista_articoli_sconto[n]”). Lo sconto può essere negativo, ma anche no: FIC capirà da se l’eventuale algebra.
        [JsonProperty("Lista_Articoli_Sconto")]
        public ListaArticoliSconto ListaArticoli_Sconto { get; set; }
        //OK Array di Num (0/1). Per segnalare se si desidera o meno, in caso di emissione di documenti tramite API, che la riga sia simulata come derivante da un contributo previdenziale (il valore rilevante per l'esposizione in dichiarazione è il rigo imposto = 0) nel caso si usi la stringa vuota considera l’impostazione di default decisa in internet del singolo articolo.
        [JsonProperty("Lista_Articoli_Applica_Ra_Contributi")]
        public ListaArticoliApplicaRaContributi ListaArticoli_Applica_Ra_Contributi { get; set; }
        //Sconsigliata. Array di Stringhe, Ciascun elemento deve contenere l'ordine dei prodotti in base a come comparire in fattura se vuoto viene usata una sequenza incrementale automatica.
        [JsonProperty("Lista_Articoli_Ordine")]
        public ListaArticoliOrdine ListaArticoli_Ordine { get; set; }
        //Sconsigliata. Array di Stringhe. Ciascun elemento può contenere un prezzo cui applicare lo “Sconto rosso” ed il pezzo corrisponderà all’indice dell’elemento (per esempio “lista_articoli_sconto_rosso[2]” avrà valore in riga tre). Ilprimo sconto in lista che riduce il prezzo diventa lo “Sconto rosso”,l’ultimo prezzo della lista è il prezzo finale.
        [JsonProperty("Lista_Articoli_Sconto_Rosso")]
        public ListaArticoliScontoRosso ListaArticoli_Sconto_Rosso { get; set; }
        //Facoltativo. Array di Boolean. * ATTENZIONE: Predisposto per il futuro, non ancora attivo al 27 giugno 2020. Per mostrare oppure no nel nuovo DDT (disponibile da marzo 2020) un determinato prodotto.
        [JsonProperty("Lista_Articoli_In_Ddt")]
        public ListaArticoliInDdt ListaArticoli_In_Ddt { get; set; }
        //Facoltativo. Array di Num (0/1). Per segnalare se si desidera o meno che venga scaricato dal magazzino un determinato articolo / prodotto.
        [JsonProperty("Lista_Articoli_Magazzino")]
        public ListaArticoliMagazzino ListaArticoli_Magazzino { get; set; }
        //Facoltativo. Array di Date in stringa (YYYY-MM-DD
        [JsonProperty("Lista_Pagamenti_Data_Scadenza")]
        public ListaPagamentiDataScadenza ListaPagamenti_Data_Scadenza { get; set; }
        //OK Facoltativo ma necessario se viene passata la data di scadenza (eccetto il valore di “-1” definito in “Lista_Pagamenti_Metodo”). Array di Stringhe da mandarsi come valore assoluto se inviato in abbinamento con il campo "Lista_Pagamenti_Metodo" contente il valore -1 (-1 definisce le ricevute fiscali da cui Fatture in Cloud ricava un importo), in quest’ultimo caso FIC si aspetta un valore in euro, ovvero l'ammontare dei prodotti registrati (per esempio “lista_pagamenti_importo[1]” definisce l’importo della seconda scadenza del documento). * nota: il valore appare inoltre nella sezione “Info di pagamento” del documento.
        [JsonProperty("Lista_Pagamenti_Importo")]
        public ListaPagamentiImporto ListaPagamenti_Importo { get; set; }
        //Sconsigliata. Facoltativo. Array di Stringhe da mandarsi in abbinamento con il parametro Lista_Pagamenti_Data_Scadenza (per esempio “lista_pagamenti_metodo[1]” definisce il metodo di pagamento della seconda scadenza del documento). Il valore è sensibile al metodo, per esempio mandando "Rimessa Diretta" viene riconosciuto il metodo "RD", mentre mandando -1 (meno uno) viene riconosciuto il metodo "Vedi Riferimento Fattura”.
        [JsonProperty("Lista_Pagamenti_Metodo")]
        public ListaPagamentiMetodo ListaPagamenti_Metodo { get; set; }
        //Facoltativo. Array di Stringhe di date (YYYY-MM-DD) da utilizzarsi se viene riportata anche la data di fine pagamento in abbinamento con il parametro Lista_Pagamenti_Data_Saldo (per esempio “data 2019-01-01” definisce in questo caso il mese del primo saldo). Default: stessa data di Lista_Pagamenti_Data_Scadenza. * Xml2cloud - sposta su Fic lo stato di documenti pagati leggendo nel file xml della “Fattura trasmessa”.
        [JsonProperty("Lista_Pagamenti_Data_Saldo")]
        public ListaPagamentiDataSaldo ListaPagamenti_Data_Saldo { get; set; }
        //         Facoltativo. Stringa di caratteri dove si può scrivere “2”.
        [JsonProperty("Ddt_Numero")]
        public DdtNumero Ddt_Numero { get; set; }
        //         OK Obbligatorio, se presente il numero. Stringa di caratteri in formato anno-mese-giorno (per esempio “2013-05-20” è un valido formato).
        [JsonProperty("Ddt_Data")]
        public DdtData Ddt_Data { get; set; }
        //         Facoltativo. Da mandarsi come Int. Esempio: 2.
        [JsonProperty("Ddt_Colli")]
        public DdtColli Ddt_Colli { get; set; }
        //         Facoltativo. Da mandarsi come Float. Esempio: 22.5.
        [JsonProperty("Ddt_Peso")]
        public DdtPeso Ddt_Peso { get; set; }
        //         Facoltativo. Stringa di caratteri dove si può scrivere “Vendita”.
        [JsonProperty("Ddt_Causale")]
        public DdtCausale Ddt_Causale { get; set; }
        //         Facoltativo. Stringa di caratteri dove si può scrivere “Roma”.
        [JsonProperty("Ddt_Luogo")]
        public DdtLuogo Ddt_Luogo { get; set; }
        //         Facoltativo. Stringa di caratteri.
        [JsonProperty("Ddt_Trasportatore")]
        public DdtTrasportatore Ddt_Trasportatore { get; set; }
        //         Facoltativo. Stringa di caratteri dove si può scrivere “Stoccaggio magazzino di Roma”.
        [JsonProperty("Ddt_Annotazioni")]
        public DdtAnnotazioni Ddt_Annotazioni { get; set; }
        //         Facoltativo. Da impostarsi come valore vero per abilitare tutti gli altri campi, da mandarsi con valore 1 per “si”, “vero”; 0 per “no”, “falso”.
        [JsonProperty("PA")]
        public PA PA { get; set; }
        //         Facoltativo. “Definisce se il destinatario della fattura elettronica è una Pubblica Amministrazione (1) o una Azienda (2), o Privato (3) o soggetto estero (4) (come definito da decreto) * Consigliamo vivamente di gestire il tipo cliente a livello di contatto su FIC. Se viene impostato un cliente come soggetto estero quello che si riceve in XML è la descrizione “CessionarioCommittenteDatiAnagrafici”, se una PA, o Azienda “CessionarioCommittenteDatiAnagrafici”, se un privato “CessionarioCommittenteDatiAnagrafici”.
        [JsonProperty("PA_Tipo_Cliente")]
        public PATipoCliente PA_Tipo_Cliente { get; set; }
        //         Facoltativo. Tag “DatiAnagrafici”, obbligatorio se il campo PA_Tipo_Cliente presenta il valore 1 (Pubblica amministrazione, per deroga), stringa da mandarsi in forma leggibile (per esempio “a. Factu. S.p.a” verrà inteso come tale, mentre “1” o “a” no.
        [JsonProperty("PA_Tipo")]
        public PATipo PA_Tipo { get; set; }
        //         Facoltativo. Stringa di testo (per esempio “dfes.1263.a”)
        [JsonProperty("PA_Numero")]
        public PANumero PA_Numero { get; set; }
        //Facoltativo. Stringa di testo e/o formato data riconosciuto: aaaa-mm-gg.
        [JsonProperty("PA_Data")]
        public PAData PA_Data { get; set; }
        //Facoltativo. Stringa di testo (esempio B52F12002670001).
        [JsonProperty("PA_Cup")]
        public PACup PA_Cup { get; set; }
        //Facoltativo. Stringa di testo (esempio Z520D6E61F).
        [JsonProperty("PA_Cig")]
        public PACig PA_Cig { get; set; }
        //Facoltativo. Stringa di testo (esempio 80099670587). Ex “Codice Destinatario” o “Codice fiscale”.
        [JsonProperty("PA_Codice")]
        public PACodice PA_Codice { get; set; }
        //Facoltativo. Indirizzo email da utilizzarsi per le pec in caso di PA.
        [JsonProperty("PA_Pec")]
        public PAPec PA_Pec { get; set; }
        //         Facoltativo. Stringa. Per definire quando l’iva viene versata dal venditore al fisco: ad esempio (ma non limitatamente) S=Scissione dei pagamenti (valore riservato per le cessioni di beni e per le prestazioni di servizi effettuate nei confronti di enti e società indicate all’art.17-ter del DPR 633/72), D=Debitore dell’iva.
        [JsonProperty("PA_Esigibilita")]
        public PAEsigibilita PA_Esigibilita { get; set; }
        //Facoltativo. Per definire la modalità di pagamento rilevante per l’agenzia delle entrate, stringa.
        [JsonProperty("PA_Modalita_Pagamento")]
        public PAModalitaPagamento PA_Modalita_Pagamento { get; set; }
        //Facoltativo. Per definire l’istituto di credito, stringa.
        [JsonProperty("PA_Istituto_Credito")]
        public PAIstitutoCredito PA_Istituto_Credito { get; set; }
        //Facoltativo. Per definire l’iban, stringa.
        [JsonProperty("PA_Iban")]
        public PAIban PA_Iban { get; set; }
        //Facoltativo. Per definire la persona o l’azienda beneficiaria dei pagamenti, stringa.
        [JsonProperty("PA_Beneficiario")]
        public PABeneficiario PA_Beneficiario { get; set; }
        //         Facoltativo, ma fortemente consigliato. Stringa di caratteri opzionale per memorizzare un mail aggiuntiva a quella presente nella scheda del cliente. Non sostituirà quella presente a sistema se è presente un indirizzo memorizzato nella scheda contatto.
        [JsonProperty("Extra_Anagrafica_Mail")]
        public ExtraAnagraficaMail ExtraAnagrafica_Mail { get; set; }
        //         Facoltativo, ma fortemente consigliato. Stringa di caratteri opzionale per memorizzare un telefono aggiuntivo a quella presente nella scheda del cliente. Non sostituirà quella presente a sistema se è presente un indirizzo memorizzato nella scheda contatto.
        [JsonProperty("Extra_Anagrafica_Tel")]
        public ExtraAnagraficaTel ExtraAnagrafica_Tel { get; set; }
        //         Facoltativo, ma fortemente consigliato. Stringa di caratteri opzionale per memorizzare un fax aggiuntivo a quella presente nella scheda del cliente. Non sostituirà quella presente a sistema se è presente un indirizzo memorizzato nella scheda contatto.
        [JsonProperty("Extra_Anagrafica_Fax")]
        public ExtraAnagraficaFax ExtraAnagrafica_Fax { get; set; }
        //         Facoltativo. Stringa di caratteri opzionale per far scaricare di default il tipo IVA a cui è stata assegnata la particolarità Split Payment (Partita IVA) nel caso in cui venga impostato per la fattura metodo di pagamento Rimessa Diretta.
        [JsonProperty("Split_Payment")]
        public SplitPayment Split_Payment { get; set; }
    }

    /// <summary>
    /// Every class from here to TipoDoc is an empty marker subclass of POCO.Data. It adds no
    /// members, so all of its data and behaviour comes from the base class. Its only role is to
    /// give one request field its own type.
    /// </summary>
    public class SplitPayment : POCO.Data
    {
    }

    public class ExtraAnagraficaFax : POCO.Data
    {
    }

    public class ExtraAnagraficaTel : POCO.Data
    {
    }

    public class ExtraAnagraficaMail : POCO.Data
    {
    }

    /// <summary>
    /// The PA classes back the public-administration fields. The comment on the PA property says PA
    /// must be true (1) for the other PA_ fields to take effect.
    /// </summary>
    public class PABeneficiario : POCO.Data
    {
    }

    public class PAIban : POCO.Data
    {
    }

    public class PAIstitutoCredito : POCO.Data
    {
    }

    public class PAModalitaPagamento : POCO.Data
    {
    }

    public class PAEsigibilita : POCO.Data
    {
    }

    public class PAPec : POCO.Data
    {
    }

    public class PACodice : POCO.Data
    {
    }

    public class PACig : POCO.Data
    {
    }

    public class PACup : POCO.Data
    {
    }

    public class PAData : POCO.Data
    {
    }

    public class PANumero : POCO.Data
    {
    }

    public class PATipo : POCO.Data
    {
    }

    public class PATipoCliente : POCO.Data
    {
    }

    public class PA : POCO.Data
    {
    }

    /// <summary>
    /// The Ddt classes back the delivery-note fields. The comments on Ddt_Data and Ddt_Numero say
    /// the date is required whenever a number is sent.
    /// </summary>
    public class DdtAnnotazioni : POCO.Data
    {
    }

    public class DdtTrasportatore : POCO.Data
    {
    }

    public class DdtLuogo : POCO.Data
    {
    }

    public class DdtCausale : POCO.Data
    {
    }

    public class DdtPeso : POCO.Data
    {
    }

    public class DdtColli : POCO.Data
    {
    }

    public class DdtData : POCO.Data
    {
    }

    public class DdtNumero : POCO.Data
    {
    }

    /// <summary>
    /// The ListaPagamenti classes hold per-instalment arrays. Elements at the same index across the
    /// payment lists describe the same instalment.
    /// </summary>
    public class ListaPagamentiDataSaldo : POCO.Data
    {
    }

    public class ListaPagamentiMetodo : POCO.Data
    {
    }

    public class ListaPagamentiImporto : POCO.Data
    {
    }

    public class ListaPagamentiDataScadenza : POCO.Data
    {
    }

    /// <summary>
    /// The ListaArticoli classes hold per-line arrays. Elements at the same index across all
    /// ListaArticoli properties describe the same invoice row. Adding or removing an element in one
    /// list without doing the same in the others shifts every later row's data onto the wrong row.
    /// </summary>
    public class ListaArticoliMagazzino : POCO.Data
    {
    }

    public class ListaArticoliInDdt : POCO.Data
    {
    }

    public class ListaArticoliScontoRosso : POCO.Data
    {
    }

    public class ListaArticoliOrdine : POCO.Data
    {
    }

    public class ListaArticoliApplicaRaContributi : POCO.Data
    {
    }

    public class ListaArticoliSconto : POCO.Data
    {
    }

    public class ListaArticoliTassabile : POCO.Data
    {
    }

    public class ListaArticoliCodIva : POCO.Data
    {
    }

    public class ListaArticoliPrezzoLordo : POCO.Data
    {
    }

    public class ListaArticoliPrezzoNetto : POCO.Data
    {
    }

    public class ListaArticoliCategoria : POCO.Data
    {
    }

    public class ListaArticoliDescrizione : POCO.Data
    {
    }

    public class ListaArticoliQuantita : POCO.Data
    {
    }

    public class ListaArticoliUm : POCO.Data
    {
    }

    public class ListaArticoliNome : POCO.Data
    {
    }

    public class ListaArticoliCodice : POCO.Data
    {
    }

    public class ListaArticoliId : POCO.Data
    {
    }

    public class MostraBottoneNotifica : POCO.Data
    {
    }

    public class MostraBottoneBonifico : POCO.Data
    {
    }

    public class MostraBottonePaypal : POCO.Data
    {
    }

    public class MostraTotali : POCO.Data
    {
    }

    /// <summary>
    /// Paired with MetodoTitoloN. The comment on Metodo_DescN says the N suffix stands for a value
    /// from 1 to 5.
    /// </summary>
    public class MetodoDescN : POCO.Data
    {
    }

    public class MetodoTitoloN : POCO.Data
    {
    }

    public class MetodoPagamento : POCO.Data
    {
    }

    public class MostraInfoPagamento : POCO.Data
    {
    }

    public class FtaccIdTemplate : POCO.Data
    {
    }

    public class DdtIdTemplate : POCO.Data
    {
    }

    public class IdTemplate : POCO.Data
    {
    }

    /// <summary>
    /// Backs Ftacc. Per the comment on Ftacc, it is meant only for the document type "ftpro".
    /// </summary>
    public class Ftacc : POCO.Data
    {
    }

    public class Ddt : POCO.Data
    {
    }

    public class NascondiScadenza : POCO.Data
    {
    }

    public class Note : POCO.Data
    {
    }

    public class CentroCosto : POCO.Data
    {
    }

    public class CentroRicavo : POCO.Data
    {
    }

    public class OggettoInterno : POCO.Data
    {
    }

    public class OggettoVisibile : POCO.Data
    {
    }

    public class MarcaBollo : POCO.Data
    {
    }

    public class RitAltra : POCO.Data
    {
    }

    /// <summary>
    /// Backs Imponibile_Ritenuta. Per the comment on that property, the service reads 0 as 100, so
    /// sending 0 taxes the full amount rather than none of it.
    /// </summary>
    public class ImponibileRitenuta : POCO.Data
    {
    }

    /// <summary>
    /// Backs Rit_Acconto. Per the comments on Rit_Acconto and Rit_Altra, only one of those two
    /// fields should be sent.
    /// </summary>
    public class RitAcconto : POCO.Data
    {
    }

    public class Cassa : POCO.Data
    {
    }

    public class Rivalsa : POCO.Data
    {
    }

    public class PrezziIvati : POCO.Data
    {
    }

    public class ValutaCambio : POCO.Data
    {
    }

    public class Valuta : POCO.Data
    {
    }

    /// <summary>
    /// This class shares its name with its base class POCO.Data. Within this namespace, the
    /// FattureInCloudMapping property declared as Data Data refers to this subclass.
    /// </summary>
    public class Data : POCO.Data
    {
    }

    /// <summary>
    /// Backs Numero. Per the comment on Numero, sending it makes the service ignore its own yearly
    /// progressive numbering.
    /// </summary>
    public class Numero : POCO.Data
    {
    }

    public class SalvaAnagrafica : POCO.Data
    {
    }

    public class AutocompilaAnagrafica : POCO.Data
    {
    }

    public class Cf : POCO.Data
    {
    }

    public class Piva : POCO.Data
    {
    }

    public class Lingua : POCO.Data
    {
    }

    public class PaeseIso : POCO.Data
    {
    }

    public class Paese : POCO.Data
    {
    }

    public class IndirizzoExtra : POCO.Data
    {
    }

    public class IndirizzoProvincia : POCO.Data
    {
    }

    public class IndirizzoCitta : POCO.Data
    {
    }

    public class IndirizzoCap : POCO.Data
    {
    }

    public class IndirizzoVia : POCO.Data
    {
    }

    public class Nome : POCO.Data
    {
    }

    public class IdFornitore : POCO.Data
    {
    }

    public class IdCliente : POCO.Data
    {
    }

    public class TipoDoc : POCO.Data
    {
    }

    /// <summary>
    /// The request wrapper sent for one invoice. Its properties have no JsonProperty attributes, so
    /// Newtonsoft serializes them under their C# names, Input and View. Renaming either property
    /// therefore changes the JSON.
    /// </summary>
    public class FattureInCloudRequest
    {
        /// <summary>
        /// The invoice input for the request. Its type comes from the imported Invoice namespace,
        /// not from the mapping classes above.
        /// </summary>
        public FattureInCloudInput Input { get; set; }
        /// <summary>
        /// The C# name View is also the JSON key used with default settings, even though its type
        /// is Report.
        /// </summary>
        public Report View { get; set; }
    }
}
