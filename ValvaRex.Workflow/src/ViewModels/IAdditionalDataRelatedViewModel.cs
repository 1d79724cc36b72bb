namespace ValvaRex.Workflow.ViewModels
{          
    /// <summary>
    /// IViewModel di elementi che hanno i campi aggiuntivi
    /// </summary>
    public interface IAdditionalDataRelatedViewModel
    {
        /// <summary>
        /// True se il pulsante DATI AGGIUNTIVI è visibile
        /// </summary>
        bool IsAdditionalDataVisible { get; }

        /// <summary>
        /// True se il pulsante CATEGORIA è visibile
        /// </summary>
        bool IsCategoriesVisible { get; }

        /// <summary>
        /// True se il pulsante DOCUMENTI è visible
        /// </summary>
        bool IsDocumentsVisible { get; }

        /// <summary>
        /// True se il pulsante DETAGLIO è visible
        /// </summary>
        bool IsDetailsVisible { get; }        
    }
}
