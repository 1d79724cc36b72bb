namespace ValvaRex.Workflow.StateModel
{
    /// <summary>
    /// Builds a state item with all state fields set.
    /// </summary>
    interface IStateItemBuilder
    {
        /// <summary>
        /// Crea un item con tutti i campi di stato impostati
        /// </summary>
        /// <param name="index">Indice dello step ripetuto, -1 per lo step normale</param>
        IStateItem Create(int index);
    }
}
