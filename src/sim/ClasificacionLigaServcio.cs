/*
 * Client proxy for a SOAP web service with seven remote operations returning strings, a DataTable
 * or a string array. Each operation has three members: a blocking call, and a Begin/End pair for
 * the asynchronous form. All of them go through the inherited Invoke, BeginInvoke and EndInvoke.
 * These serialize the argument array into a document-literal wrapped request and hand back the
 * response values as an object array whose first entry is the return value. Calls on one instance
 * share its Url and other protocol settings.
 */
namespace Pocket_World_Cup_2010.sim {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    using System.Data;
    
    
    /// <summary>
    /// The debugger steps over these members, and the binding attribute names the SOAP binding that
    /// the methods belong to.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ClasificacionLigaServcioSoap", Namespace="http://servicio.resultadosliga.example/")]
    public class ClasificacionLigaServcio : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public ClasificacionLigaServcio() {
            // Sets the endpoint; assigning Url later points the same instance at another server
            // for all calls made after that.
            this.Url = "http://servicio.resultadosliga.example:8044/clasificacionliga.asmx";
        }
        
        /// <summary>
        /// The SOAP action and namespaces must match the server's contract. In wrapped literal
        /// style the request is one element named after the operation, with one child per parameter
        /// named after it, so renaming c or v changes the messages sent.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://servicio.resultadosliga.example/BuscaGoles", RequestNamespace="http://servicio.resultadosliga.example/", ResponseNamespace="http://servicio.resultadosliga.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string BuscaGoles(string c, string v) {
            // Invoke finds this method by name on the proxy type to read its SOAP attribute, so
            // the string must equal the method's own name. The array must follow the parameter
            // order. The call blocks until the response arrives and throws on a SOAP fault or
            // transport error.
            object[] results = this.Invoke("BuscaGoles", new object[] {
                        c,
                        v});
            // The single return value comes back as element 0 of the results array.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Starts the same request without blocking; callback runs when it finishes, and asyncState
        /// is carried on the returned IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginBuscaGoles(string c, string v, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("BuscaGoles", new object[] {
                        c,
                        v}, callback, asyncState);
        }
        
        /// <summary>
        /// Must receive the IAsyncResult from the matching Begin call. It waits if the request is
        /// still running and rethrows any fault raised during it.
        /// </summary>
        public string EndBuscaGoles(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Same pattern as BuscaGoles, with liga and jornada sent as two child elements in that
        /// order.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://servicio.resultadosliga.example/ResultadoPartidos", RequestNamespace="http://servicio.resultadosliga.example/", ResponseNamespace="http://servicio.resultadosliga.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ResultadoPartidos(string liga, string jornada) {
            object[] results = this.Invoke("ResultadoPartidos", new object[] {
                        liga,
                        jornada});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginResultadoPartidos(string liga, string jornada, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ResultadoPartidos", new object[] {
                        liga,
                        jornada}, callback, asyncState);
        }
        
        public string EndResultadoPartidos(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Takes the same two arguments as ResultadoPartidos but is a separate operation with its
        /// own SOAP action.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://servicio.resultadosliga.example/XMLresultados", RequestNamespace="http://servicio.resultadosliga.example/", ResponseNamespace="http://servicio.resultadosliga.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string XMLresultados(string liga, string jornada) {
            object[] results = this.Invoke("XMLresultados", new object[] {
                        liga,
                        jornada});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginXMLresultados(string liga, string jornada, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("XMLresultados", new object[] {
                        liga,
                        jornada}, callback, asyncState);
        }
        
        public string EndXMLresultados(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Four arguments are wrapped in the order liga, jornada, casa, visita, and each becomes a
        /// child element named after its parameter.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://servicio.resultadosliga.example/XMLresultadosPartido", RequestNamespace="http://servicio.resultadosliga.example/", ResponseNamespace="http://servicio.resultadosliga.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string XMLresultadosPartido(string liga, string jornada, string casa, string visita) {
            object[] results = this.Invoke("XMLresultadosPartido", new object[] {
                        liga,
                        jornada,
                        casa,
                        visita});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginXMLresultadosPartido(string liga, string jornada, string casa, string visita, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("XMLresultadosPartido", new object[] {
                        liga,
                        jornada,
                        casa,
                        visita}, callback, asyncState);
        }
        
        public string EndXMLresultadosPartido(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://servicio.resultadosliga.example/ClasificacionLiga", RequestNamespace="http://servicio.resultadosliga.example/", ResponseNamespace="http://servicio.resultadosliga.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ClasificacionLiga() {
            // The operation takes no parameters, so an empty argument array is sent.
            object[] results = this.Invoke("ClasificacionLiga", new object[0]);
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginClasificacionLiga(System.AsyncCallback callback, object asyncState) {
            // The Begin form likewise passes an empty argument array, followed only by callback
            // and state.
            return this.BeginInvoke("ClasificacionLiga", new object[0], callback, asyncState);
        }
        
        public string EndClasificacionLiga(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://servicio.resultadosliga.example/CopyStru", RequestNamespace="http://servicio.resultadosliga.example/", ResponseNamespace="http://servicio.resultadosliga.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CopyStru(string fichero) {
            object[] results = this.Invoke("CopyStru", new object[] {
                        fichero});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginCopyStru(string fichero, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CopyStru", new object[] {
                        fichero}, callback, asyncState);
        }
        
        public string EndCopyStru(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://servicio.resultadosliga.example/TablaEventosWC10", RequestNamespace="http://servicio.resultadosliga.example/", ResponseNamespace="http://servicio.resultadosliga.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable TablaEventosWC10(int ne) {
            object[] results = this.Invoke("TablaEventosWC10", new object[] {
                        ne});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public System.IAsyncResult BeginTablaEventosWC10(int ne, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("TablaEventosWC10", new object[] {
                        ne}, callback, asyncState);
        }
        
        /// <summary>
        /// Pairs only with BeginTablaEventosWC10, since the cast expects a DataTable in the first
        /// result.
        /// </summary>
        public System.Data.DataTable EndTablaEventosWC10(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataTable)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://servicio.resultadosliga.example/PartidosWebWC2010", RequestNamespace="http://servicio.resultadosliga.example/", ResponseNamespace="http://servicio.resultadosliga.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] PartidosWebWC2010(string sUri) {
            object[] results = this.Invoke("PartidosWebWC2010", new object[] {
                        sUri});
            return ((string[])(results[0]));
        }
        
        public System.IAsyncResult BeginPartidosWebWC2010(string sUri, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("PartidosWebWC2010", new object[] {
                        sUri}, callback, asyncState);
        }
        
        /// <summary>
        /// Pairs with BeginPartidosWebWC2010 and casts the first result to string[].
        /// </summary>
        public string[] EndPartidosWebWC2010(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string[])(results[0]));
        }
    }
}
