namespace ValvaRex.Enums.CommonTypes
{
    /// <summary>
    /// Classe do tipo SharedResponse dos WebServices.
    /// </summary>
    /// <typeparam name="T">Classe envolvida na classe SharedResponse</typeparam>
    public class SharedResponse<T>
    {
        /// <summary>
        /// Classe do tipo SharedResponse
        /// </summary>
        /// <param name="respEnum">Enumerado de resposta</param>
        /// <param name="t">Objeto de resposta</param>
        public SharedResponse(SharedResponseEnum respEnum, T t)
        {
            // Both values are set together so a response always carries its status code.
            ResponseEnum = respEnum;
            // May be null or default when the status is an error.
            ResponseObject = t;
        }

        /// <summary>
        /// Enumerado de resposta
        /// </summary>
        public SharedResponseEnum ResponseEnum { get; set; }

        /// <summary>
        /// Objeto de resposta
        /// </summary>
        public T ResponseObject { get; set; }
    }
}
