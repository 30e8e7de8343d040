/*
 * Reads a pipe-delimited text file line by line and builds one DocumentoElectronico from it, which
 * getDocumento then returns. Enviar splits each line on '|' and picks a set method by the first
 * field. Some set methods write straight into the document, some append to lists that are copied
 * into it at once, and some only collect into lists that Enviar copies into the document after the
 * last line. Child identifiers attach to the most recent parent through shared index fields and
 * hand-off fields, so the order of lines in the file decides where each record ends up.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;


namespace ConectorBase21
{
    /// <summary>
    /// Holds all parsing state for one Enviar call. obj is the document being filled. The list
    /// fields gather repeated records. The single-object fields carry the record a set method has
    /// just built back to Enviar, which then adds it to the right parent list.
    /// </summary>
    public class Class1
    {

        /// <summary>
        /// Enviar replaces this with a new document at each call, so it reflects only the most
        /// recent file read.
        /// </summary>
        DocumentoElectronico obj;
        List<Relacionado> arrayRel;
        List<Producto> arrayProd;
        /// <summary>
        /// Gathers the PLU-O lines of the current product only. Enviar creates a new list at each
        /// PLU line, so until the first PLU line it has not been created.
        /// </summary>
        List<ProductoOtrosTributos> arrayOtrostributos;
        List<Detraccion> arrayofdetracciones;       
        /// <summary>
        /// Lists for the current detraction. A DET line creates new ones, and DET-H and DET-C lines
        /// append to them.
        /// </summary>
        List<RecursosHidrobiologicos> arrayofRecursosH;
        List<ServicioTransporteCarga> arrayofServicioTransP;
        /// <summary>
        /// Lists for the current transport record. They are created again at each DET-C line, so
        /// DET-T and DET-V lines always belong to the latest DET-C.
        /// </summary>
        List<DetalleTramos> arrayofdetalleTramos;
        List<DetalleVehiculo> arrayofdetalleVehiculos;
        List<Anticipos> arrayOfAnticipos;
        List<FondoIncSocEnergetico> arrayofFise;

        /// <summary>
        /// Hand-off fields: a set method for a nested record stores the object it built here, and
        /// Enviar reads it right after the call to add it to the parent list.
        /// </summary>
        RecursosHidrobiologicos recursosH;
        Detraccion detraccion;
        ServicioTransporteCarga sTransporteCarga;
        DetalleTramos dTramos;
        DetalleVehiculo detalleVehiculo;
        DetalleVehiculo dVehiculo;

        /// <summary>
        /// Filled by setFise and read by Enviar right afterwards, to append to arrayofFise.
        /// </summary>
        FondoIncSocEnergetico fise;

        /// <summary>
        /// Metodo para obtener el documento electronico leido desde el archivo
        /// </summary>
        /// <returns></returns>
        public DocumentoElectronico getDocumento()
        {    
            // Gives back whatever the latest Enviar call left in obj. All parsing happens in
            // Enviar, so it must run first for this to hold file data.
            return this.obj;
        }

        /// <summary>
        /// Metodo para leer el archivo txt y armar el documento electronico UBL 2.1 PARA MDA & documentos AUTORIZADOS
        /// </summary>
        /// <param name="pathFiles"> Direccion del archivo txt que contiene los datos del fichero a enviar</param>
        public void Enviar (string pathFiles)
        {         

            string linea;
            // A new document for each call, so a second Enviar on the same instance starts from an
            // empty document and does not merge with the first file.
            obj = new DocumentoElectronico();

            // ARRAY LISTAS
            this.arrayofdetracciones = new List<Detraccion>();
            // Recreating the lists here is what keeps calls independent. arrayOfLad, for instance,
            // is appended to and copied into obj at each LAD line, so a leftover list would carry
            // an earlier file's lines into the new document.
            this.arrayOfAnticipos = new List<Anticipos>();
            this.arrayRel = new List<Relacionado>();
            this.arrayProd = new List<Producto>();
            this.arrayofFise = new List<FondoIncSocEnergetico>();
            this.arrayOfPdf = new List<PersonalizacionPDF>();
            this.arrayOfLad = new List<LineasAdicionales>();
            this.arrayOfOturisticas = new List<OperacionesTuristicas>();
            // oTuristicas and mDA are single containers that the loop never writes to directly.
            // Their child arrays are set only after the file ends.
            this.oTuristicas = new OperacionesTuristicas();
            this.arrayOfOpt = new List<Hospedaje>();
            this.arrayOfOptp = new List<PaqueteTuristico>();
            this.arrayOfOptt = new List<TransportePasajeros>();
            this.arrayOfHPV = new List<GastosHipotecarios>();
            this.arrayOfMDA = new List<MigracionDocsAutorizados>();
            this.mDA = new MigracionDocsAutorizados();
            this.arrayOfCPA = new List<cartaPorteAereo>();
            this.arrayOfTFP = new List<BVMETransporteFerrovario>();
            this.arrayOfPRP = new List<pagoRegaliaPetrolera>();
            // indexPlu and indexDetra count the parents read so far. Child lines use index - 1 to
            // reach the latest parent. indextranspc is reset only when a DET line arrives.
            this.indexPlu = 0;
            this.indexDetra = 0;

            // LEER ARCHIVO
            System.IO.StreamReader file = new System.IO.StreamReader(pathFiles);
            // ReadLine returns null at end of file, which ends the loop. Lines are handled
            // strictly in file order, and the child identifiers depend on that order.
            while ((linea = file.ReadLine()) != null)
            {
                // Split keeps empty entries, so "EMI|a||b|" gives five parts: "EMI", "a", "", "b"
                // and "". The exact length checks in the set methods count these empty parts,
                // including the one after a trailing pipe. An empty line splits into one empty
                // string, matches no identifier and is skipped.
                String[] camposLine = linea.Split('|');

                // String.Equals with a single string argument compares ordinally and is
                // case-sensitive, so "emi" or " EMI" is not recognized. A line whose first field
                // matches no branch is ignored without error.
                if (camposLine[0].Equals("EMI"))
                {

                    this.setEmisor(camposLine);

                }
                else if (camposLine[0].Equals("REC"))
                {

                    this.setReceptor(camposLine);
                }
                else if (camposLine[0].Equals("DEL"))
                {

                    this.setDelivery(camposLine);
                }
                else if (camposLine[0].Equals("COM"))
                {

                    this.setComprobante(camposLine);
                }
                else if (camposLine[0].Equals("REL-F"))
                {
                    this.setRelacionadoF(camposLine);
                }
                else if (camposLine[0].Equals("REL-N"))
                {
                    this.setRelacionadoN(camposLine);
                }
                else if (camposLine[0].Equals("PLU"))
                {
                    // The new PLU-O list is created after setProducto succeeds, so it gathers only
                    // the PLU-O lines that follow this PLU line. A PLU-O line before any PLU line
                    // finds the list not yet created.
                    this.setProducto(camposLine);
                    this.arrayOtrostributos = new List<ProductoOtrosTributos>();
                }
                else if (camposLine[0].Equals("PLU-G"))
                {
                    // PLU-G, PLU-V, PLU-I, PLU-D and PLU-C each set one property on the product
                    // from the last PLU line. A second line of the same kind under one product
                    // therefore replaces the first.
                    this.setProductoIGV(camposLine);
                }
                else if (camposLine[0].Equals("PLU-V"))
                {
                    this.setProductoIVAP(camposLine);
                }
                else if (camposLine[0].Equals("PLU-I"))
                {
                    this.setProductoISC(camposLine);
                }
                else if (camposLine[0].Equals("PLU-O"))
                {
                    this.setOtrostributos(camposLine);
                }
                else if (camposLine[0].Equals("PLU-D"))
                {
                    this.setDescuento(camposLine);
                }
                else if (camposLine[0].Equals("PLU-C"))
                {
                    this.setcargo(camposLine);
                }
                else if (camposLine[0].Equals("DES"))
                {

                    this.setDescuentoGlobal(camposLine);
                }
                else if (camposLine[0].Equals("CAR"))
                {
                    this.setCargoglobal(camposLine);
                }
                else if (camposLine[0].Equals("PER"))
                {

                    this.setPercepciones(camposLine);
                    
                }
                else if (camposLine[0].Equals("DET"))
                {
                    // A DET line starts fresh hidrobiological and transport lists and resets
                    // indextranspc. DET-H and DET-C lines after it then belong only to this
                    // detraction.
                    this.arrayofRecursosH = new List<RecursosHidrobiologicos>();
                    this.arrayofServicioTransP = new List<ServicioTransporteCarga>();
                    indextranspc = 0;

                    this.setDetraccion(camposLine);
                    // setDetraccion leaves its result in this.detraccion instead of returning it.
                    // Adding it here, and then incrementing indexDetra, is what lets later DET-H
                    // and DET-C lines reach it as indexDetra - 1.
                    this.arrayofdetracciones.Add(this.detraccion);
                    indexDetra++;
                }
 
                else if (camposLine[0].Equals("DET-H"))
                {
                    this.setRecursosHidrobiologicos(camposLine);
                    this.arrayofRecursosH.Add(this.recursosH);
                    // The whole list is copied again at each DET-H line. After DET, DET-H, DET-H
                    // the detraction holds an array of two entries, and the one-element array from
                    // the first DET-H is replaced. A DET-H line needs a DET line before it in the
                    // file.
                    this.arrayofdetracciones[indexDetra - 1].recursosHidrobiologicos = this.arrayofRecursosH.ToArray();
                }
                else if (camposLine[0].Equals("DET-C"))
                {
                    // Tramo and vehicle lists restart with each DET-C line, so DET-T and DET-V
                    // lines attach to the transport record read most recently.
                    this.arrayofdetalleTramos = new List<DetalleTramos>();
                    this.arrayofdetalleVehiculos = new List<DetalleVehiculo>();

                    this.setServiciosDeTransporteCarga(camposLine);
                    this.arrayofServicioTransP.Add(this.sTransporteCarga);
                    // This array is built before the transport's tramos and vehicles are read, yet
                    // it still shows them later. The assignments through the list indexer in the
                    // DET-T and DET-V branches change the same ServicioTransporteCarga object that
                    // the array holds.
                    this.arrayofdetracciones[indexDetra - 1].servicioTransporteCarga = this.arrayofServicioTransP.ToArray();
                    indextranspc++;
                }
                else if (camposLine[0].Equals("DET-T"))
                {
                    this.setDetalleTramos(camposLine);
                    this.arrayofdetalleTramos.Add(this.dTramos);
                    // Same copy-on-each-line pattern as DET-H: after DET-C, DET-T, DET-T the
                    // current transport holds an array of two tramos.
                    this.arrayofServicioTransP[indextranspc - 1].detalleTramos = this.arrayofdetalleTramos.ToArray();
                }
                else if (camposLine[0].Equals("DET-V"))
                {

                    this.setDetalleDelVehiculo(camposLine);
                    this.arrayofdetalleVehiculos.Add(this.dVehiculo);
                    this.arrayofServicioTransP[indextranspc - 1].detalleVehiculo = this.arrayofdetalleVehiculos.ToArray();
                }
                
                // totales y valores importantes (abajo de productos)
                else if (camposLine[0].Equals("ANT"))
                {
                        // From here on the identifiers are document-level and use none of the
                        // product or detraction indexes.
                        this.setAnticipos(camposLine);
                }   
                else if (camposLine[0].Equals("TOT"))
                {
                        this.setTotales(camposLine);
                }
                else if (camposLine[0].Equals("TOT-S"))
                {

                    // TOT-S writes into the Totales object placed by a TOT line, so TOT must come
                    // first. A later TOT line replaces the whole Totales, and the subtotal set
                    // before it is lost.
                    this.setSubTotales(camposLine);
                }
                else if (camposLine[0].Equals("FIS"))
                {
                    this.setFise(camposLine);
                    // Same hand-off as DET: setFise leaves the object in this.fise, and it is
                    // appended here.
                    this.arrayofFise.Add(this.fise);
                }
                else if(camposLine[0].Equals("PAG"))
                {
                    this.setPago(camposLine);
                }
                else if(camposLine[0].Equals("FGA"))
                {
                    this.setFacturaGuiabase(camposLine);
                }
                else if(camposLine[0].Equals("FGA-D"))
                {
                    // FGA-D, FGA-V and FGA-L write into obj.facturaGuia, so they need an FGA line
                    // earlier in the file. A later FGA line replaces the object along with the
                    // sub-records set before it.
                    this.setFacturaGuiainformacionPartida(camposLine);
                }
                else if (camposLine[0].Equals("FGA-V"))
                {
                    this.setFacturaGuiainformacionVehiculo(camposLine);
                }
                else if (camposLine[0].Equals("FGA-L"))
                {
                    this.setFacturaGuiainformacionllegada(camposLine);
                }
                else if(camposLine[0].Equals("LAD"))
                {
                    this.setLineasAdicionales(camposLine);
                }
                else if (camposLine[0].Equals("PDF"))
                {
                    this.setPdf(camposLine);
                }
                else if(camposLine[0].Equals("OPT"))
                {
                    // OPT, OPT-P and OPT-T only add to lists. Those lists reach obj after the
                    // loop, inside a single OperacionesTuristicas.
                    this.setOperacionesturisticasH(camposLine);
                }
                else if(camposLine[0].Equals("OPT-P"))
                {
                    this.setOperacionesturisticasI(camposLine);
                }

                else if(camposLine[0].Equals("OPT-T"))
                {
                    this.setOperacionesturisticasT(camposLine);
                }
                //ventas al sector publico
                else if(camposLine[0].Equals("VSP"))
                {
                    this.setVentasSectorPublico(camposLine);
                }
                //gastos hipotecarios propios de la vivienda
                else if(camposLine[0].Equals("HPV"))
                {
                    this.setGastosHPV(camposLine);
                }
                else if(camposLine[0].Equals("CPA"))
                {
                    // CPA and PRP lines go to lists that are placed in the migracion container
                    // after the loop.
                    this.setCPA(camposLine);
                }
                else if(camposLine[0].Equals("PRP"))
                {
                    this.setPRP(camposLine);
                }

            }
            file.Close();

            ////////// INSERTAR VARIABLES UNA VEZ RECORRIDO EL ARCHIVO
            //PDF


            this.obj.personalizacionPDF = this.arrayOfPdf.ToArray();
            //operaciones turisticas
            this.oTuristicas.hospedaje = this.arrayOfOpt.ToArray();
            this.oTuristicas.paqueteTuristico = this.arrayOfOptp.ToArray();
            this.oTuristicas.transportePasajeros = this.arrayOfOptt.ToArray();

            // oTuristicas is added whether or not any OPT, OPT-P or OPT-T line was read.
            // operacionesTuristicas therefore always holds exactly one element, whose three arrays
            // may all be empty.
            this.arrayOfOturisticas.Add(this.oTuristicas);
            this.obj.operacionesTuristicas = this.arrayOfOturisticas.ToArray();

            // gastosHipotecarios is set only here, so every HPV line read is included at once when
            // the file ends.
            this.obj.gastosHipotecarios = this.arrayOfHPV.ToArray();
            this.mDA.cartaPorteAereo = this.arrayOfCPA.ToArray();
            this.mDA.BVMETransporteFerrovario = this.arrayOfTFP.ToArray();
            this.mDA.pagoRegaliaPetrolera = this.arrayOfPRP.ToArray();
            // Same single-container pattern: migracionDocsAutorizados always holds one element,
            // whose three arrays may be empty.
            this.arrayOfMDA.Add(this.mDA);
            this.obj.migracionDocsAutorizados = this.arrayOfMDA.ToArray();
            // Products are copied into obj only after the whole file is read. Because the PLU-*
            // lines change the Producto objects themselves, their changes are all reflected here.
            // A file with no PLU lines yields an empty array.
            this.obj.producto = this.arrayProd.ToArray();






        }

        /// <summary>
        /// METODO PARA ENVIO DE DATOS DID IDENTIFICADOR EMI
        /// EN ESTE METODO SE RECIBEN LOS DATOS RELACIONADOS AL DOCUMENTO ELECTRONICO (EMISOR).
        /// </summary>
        /// <param name="camposLine"> Parametro para recorrer el largo de la linea en el archivo.</param>
        private void setEmisor(String[] camposLine)
        {

            // Thirteen parts cover the identifier, eleven data fields at indexes 1 to 11, and one
            // more part at index 12 that is not read, such as the empty string after a trailing
            // pipe.
            if(camposLine.Length == 13)
            {
                Emisor emisor = new Emisor();
                emisor.ruc              =camposLine[1];
                emisor.nombreComercial  =camposLine[2];
                emisor.lugarExpedicion  =camposLine[3];
                emisor.domicilioFiscal  =camposLine[4];
                emisor.urbanizacion     =camposLine[5];
                emisor.distrito         =camposLine[6];
                emisor.provincia        =camposLine[7];
                emisor.departamento     =camposLine[8];
                emisor.codigoPais       =camposLine[9];
                emisor.ubigeo           =camposLine[10];
                emisor.serialCaja       = camposLine[11];

                // A second EMI line replaces this emisor; it does not add a second one.
                this.obj.emisor = emisor;
            }
            else
            {
                // Any other count stops the whole parse. The exception leaves Enviar, and the rest
                // of the file is not read.
                throw new Exception("Identificador EMI no cuenta con los campos requeridos");
            }
        }

        /*
        METODO PARA ENVIO DE DATOS DEL IDENTIFICADOR REC.
        EN ESTE METODO SE RECIBEN LOS DATOS RELACIONADOS AL RECEPTOR DEL ARCHIVO.
        */
        private void setReceptor (String[] camposLine)
        {
            if( camposLine.Length == 13 )
            {
                try
                {

                    Receptor receptor = new Receptor();

                    // Field 1 holds the type and the number joined by a slash: "1/12345678" gives
                    // tipoDocumento "1" and numDocumento "12345678". Text after a second slash is
                    // dropped. A value with no slash fails at index 1 and is caught below.
                    string[] arrayOfValorDoc = camposLine[1].Split('/');
                    receptor.tipoDocumento = arrayOfValorDoc[0];
                    receptor.numDocumento = arrayOfValorDoc[1];
                    receptor.razonSocial = camposLine[2];
                    receptor.direccion = camposLine[3];
                    receptor.distrito = camposLine[4];
                    receptor.provincia = camposLine[5];
                    receptor.departamento = camposLine[6];
                    receptor.pais = camposLine[7];
                    receptor.ubigeo = camposLine[8];
                    receptor.telefono = camposLine[9];
                    receptor.notificar = camposLine[10];
                    receptor.email = camposLine[11];

                    obj.receptor = receptor;
                }
                catch (Exception e)
                {
                    // Any failure inside the try, such as the missing slash, is reported with this
                    // one message, and the exception that caused it is not passed along.
                    throw new Exception("Error en estructura identificador REC");
                }
                
            }
            else
            {
                throw new Exception("Identificador REC no cuenta con los campos requeridos");
            }

        }

        /*
        METODO PARA ENVIO DE DATOS DEL IDENTIFICADOR DEL.
        EN ESTE METODO SE RECIBEN LOS DATOS RELACIONADOS AL LUGAR DE ENTREGA DEL RECEPTOR DEL ARCHIVO.
        */
        private void setDelivery(String[] camposLine)
        {
            // Ten parts: eight data fields at indexes 1 to 8, plus index 9, which is not read.
            if(camposLine.Length == 10)
            {
                Delivery delivery = new Delivery();

                delivery.direccion = camposLine[1];
                delivery.urbanizacion = camposLine[2];
                delivery.distrito = camposLine[3];
                delivery.provincia = camposLine[4];
                delivery.departamento = camposLine[5];
                delivery.codigoPais = camposLine[6];
                delivery.ubigeo = camposLine[7];
                delivery.paisUsoServicio = camposLine[8];

                this.obj.entregaBienoServicio = delivery;

            }
            else
            {
                throw new Exception("Identificador DEL no cuenta con los campos requeridos");
            }

        }

        /*
        METODO PARA ENVIO DE DATOS DEL IDENTIFICADOR COM.
        EN ESTE METODO SE RECIBEN LOS DATOS RELACIONADOS AL COMPROBANTE CREADO DENTRO DEL ARCHIVO.
        */
        private void setComprobante (String[] camposLine)
        {
            // Seven parts are expected. Indexes 1 to 5 are read, and index 6 is not.
            if(camposLine.Length == 7)
            {
                try
                {
                    // The text before the first space becomes fechaEmision and the text after it
                    // becomes horaEmision. With no space, index 1 is missing and the catch reports
                    // a COM structure error. A second space cuts off anything after it.
                    string[] arrayDatetime = camposLine[1].Split(' ');
                    obj.fechaEmision = arrayDatetime[0];
                    obj.horaEmision = arrayDatetime[1];

                    string serie = "";
                    string correlativo = "";

                    obj.tipoDocumento = camposLine[2];
                    // "F001-123" gives serie "F001" and correlativo "123". With no dash, or with
                    // more than one as in "A-B-C", the whole value becomes serie and correlativo
                    // stays empty.
                    string[] arrayDocId = camposLine[3].Split('-');
                    if (arrayDocId.Length == 2)
                    {
                        serie = arrayDocId[0];
                        correlativo = arrayDocId[1];
                    }
                    else
                    {
                        serie = camposLine[3];
                    }
                    obj.serie = serie;
                    obj.correlativo = correlativo;
                    obj.codigoTipoOperacion = camposLine[4];
                    obj.fechaVencimiento = camposLine[5];
                }
                catch (Exception e)
                {
                    throw new Exception("Error en estructura identificador COM");
                }
            }
            else
            {
                throw new Exception("Identificador COM no cuenta con los campos requeridos");
            }
        }

        /*
        METODO PARA ENVIO DE DATOS DEL IDENTIFICADOR REL-F.
        EN ESTE METODO SE RECIBEN LOS DATOS RELACIONADOS AL DOCUMENTO RELACIONADO CON LA FACTURA DENTRO DEL ARCHIVO.
        */
        private void setRelacionadoF(String[] camposLine)
        {
            if(camposLine.Length == 5)
            {
                try
                {
                    Relacionado relacionado = new Relacionado();
                    relacionado.numeroOrdenCompra = camposLine[1];
                    // Both field 2 and field 3 must contain a slash, split into type and number.
                    // If either lacks one, the line is reported as a REL-F structure error and
                    // nothing is added to arrayRel.
                    string[] arrayOfIdDocrel = camposLine[2].Split('/');
                    relacionado.tipoDocRelacionado = arrayOfIdDocrel[0];
                    relacionado.numeroDocRelacionado = arrayOfIdDocrel[1];
                    string[] arrayOfIdGrrelacionada = camposLine[3].Split('/');
                    relacionado.tipoGRRelacionada = arrayOfIdGrrelacionada[0];
                    relacionado.numeroGRRelacionada = arrayOfIdGrrelacionada[1];

                    arrayRel.Add(relacionado);
                    // obj.relacionado is rebuilt from the list after each REL-F line, so it always
                    // holds every REL-F line read so far, in file order.
                    this.obj.relacionado = arrayRel.ToArray();

                }catch(Exception e)
                {
                    throw new Exception("Error en estructura identificador REL-F");
                }
            }
            else
            {
                throw new Exception("Identificador REL-F no cuenta con los campos requeridos");
            }
        }

        /*
        METODO PARA ENVIO DE DATOS DEL IDENTIFICADOR REL-N.
        EN ESTE METODO SE RECIBEN LOS DATOS RELACIONADOS AL DOCUMENTO RELACIONADO NOTAS DENTRO DEL ARCHIVO.
        */
        private void setRelacionadoN(String[] camposLine)
        {

            if(camposLine.Length == 5)
            {
                try
                {
                    RelacionadoNotas relacionadoNotas = new RelacionadoNotas();

                    string[] arrayOfIddocaf = camposLine[1].Split('/');
                    relacionadoNotas.tipoDocAfectado = arrayOfIddocaf[0];
                    relacionadoNotas.numeroDocAfectado = arrayOfIddocaf[1];

                    relacionadoNotas.codigoTipoNota = camposLine[2];
                    relacionadoNotas.observaciones = camposLine[3];

                    // One object per document, so the last REL-N line in the file wins.
                    this.obj.relacionadoNotas = relacionadoNotas;
                }
                catch (Exception e)
                {
                    throw new Exception("Error en estructura identificador REL-N");
                }
            }
            else
            {
                throw new Exception("Identificador REL-N no cuenta con los campos requeridos");
            }
        }

        /*
        METODO PARA ENVIO DE DATOS DEL IDENTIFICADOR PLU.
        EN ESTE METODO SE RECIBEN LOS DATOS RELACIONADOS AL LOS PRODUCTOS DENTRO DEL ARCHIVO.
        */
        private void setProducto(String[] camposLine)
        {
            // Fifteen parts, with indexes 1 to 13 read and index 14 left over. Values are stored
            // as strings and no number is parsed, so amounts are not checked here.
            if(camposLine.Length == 15)
            {
                Producto producto = new Producto();

                producto.numeroOrden = camposLine[1];
                producto.codigoPLU = camposLine[2];
                producto.codigoPLUSunat = camposLine[3];
                producto.codigoGS1 = camposLine[4];
                producto.unidadMedida= camposLine[5];
                producto.descripcion = camposLine[6];
                producto.cantidad = camposLine[7];
                producto.valorUnitarioBI = camposLine[8];
                producto.valorReferencialUnitario = camposLine[9];
                producto.precioVentaUnitarioItem = camposLine[10];
                producto.valorVentaItemQxBI = camposLine[11];
                producto.numeroPlacaVehiculo = camposLine[12];
                producto.montoTotalImpuestoItem = camposLine[13];

                // Adding first and then incrementing keeps indexPlu equal to arrayProd.Count. That
                // is what lets the PLU-* handlers reach the newest product as indexPlu - 1.
                this.arrayProd.Add(producto);
                this.indexPlu ++;


            }
            else
            {
                throw new Exception("Identificador PLU no cuenta con los campos requeridos");
            }

        }

        /*
        METODO PARA ENVIO DE DATOS DEL IDENTIFICADOR PLU-G.
        EN ESTE METODO SE RECIBEN LOS DATOS RELACIONADOS CON EL IGV DEL PRODUCTO DENTRO DEL ARCHIVO.
        */
        private void setProductoIGV(String[] camposLine)
        {

            if(camposLine.Length == 6)
            {
                ProductoIGV igv = new ProductoIGV();

                igv.porcentaje = camposLine[1];
                igv.tipo= camposLine[2];
                igv.monto= camposLine[3];
                igv.baseImponible= camposLine[4];

                // indexPlu - 1 is the product from the latest PLU line. With no PLU line yet the
                // index is -1, the list throws ArgumentOutOfRangeException, and the parse ends.
                this.arrayProd[indexPlu - 1].IGV = igv;


            }
            else
            {
                throw new Exception("Identificador PLU-G no cuenta con los campos requeridos");
            }

        }

        /*
        METODO PARA ENVIO DE DATOS DEL IDENTIFICADOR PLU-V.
        EN ESTE METODO SE RECIBEN LOS DATOS RELACIONADOS CON EL IVAP DEL PRODUCTO DENTRO DEL ARCHIVO.
        */
        private void setProductoIVAP(String[] camposLine)
        {

             if(camposLine.Length == 6)
            {
             
                ProductoIVAP ivap = new ProductoIVAP();

                        ivap.porcentaje = camposLine[1];
                        ivap.tipo= camposLine[2];
                        ivap.monto= camposLine[3];
                        ivap.baseImponible= camposLine[4];

                // Same pattern as PLU-G, setting IVAP on the latest product.
                this.arrayProd[indexPlu - 1].IVAP = ivap;

            }
            else
            {
                throw new Exception("Identificador PLU-V no cuenta con los campos requeridos");
            }

        }

        /*
        METODO PARA ENVIO DE DATOS DEL IDENTIFICADOR PLU-I.
        EN ESTE METODO SE RECIBEN LOS DATOS RELACIONADOS CON EL ISC DEL PRODUCTO DENTRO DEL ARCHIVO.
        */
        private void setProductoISC(String[] camposLine)
        {

            if(camposLine.Length == 6)
            {
                ProductoISC isc = new ProductoISC();

                isc.porcentaje = camposLine[1];
                isc.tipo= camposLine[2];
                isc.monto = camposLine[3];
                isc.baseImponible= camposLine[4];

                // Same pattern again, setting ISC on the latest product.
                this.arrayProd[indexPlu -1].ISC = isc;

            }
            else
            {
                throw new Exception("Identificador PLU-I no cuenta con los campos requeridos");
            }

        }

        /*
        METODO PARA ENVIO DE DATOS DEL IDENTIFICADOR PLU-O.
        EN ESTE METODO SE RECIBEN LOS DATOS RELACIONADOS CON LOS OTROS TRIBUTOS DEL PRODUCTO DENTRO DEL ARCHIVO.
        */
        private void setOtrostributos(String[] camposLine)
        {

            if(camposLine.Length == 5)
            {
             
                ProductoOtrosTributos otrostributos = new ProductoOtrosTributos();

                otrostributos.porcentaje = camposLine[1];
                otrostributos.monto = camposLine[2];
                otrostributos.baseImponible = camposLine[3];

                // The list was started by the latest PLU line, and the array assigned below is
                // rebuilt from it each time: PLU, PLU-O, PLU-O leaves two entries on that product.
                this.arrayOtrostributos.Add(otrostributos);

                this.arrayProd[indexPlu -1].otrosTributos = this.arrayOtrostributos.ToArray();
                
            }
            else
            {
                // NotImplementedException derives from Exception, so a caller catching Exception
                // still receives it.
                throw new NotImplementedException("Identificador PLU-O no cuenta con los campos requeridos");
            }

        }

        /*
        METODO PARA ENVIO DE DATOS DEL IDENTIFICADOR PLU-D.
        EN ESTE METODO SE RECIBEN LOS DATOS RELACIONADOS AL DESCUENTO A NIVEL DEL PRODUCTO DEL ARCHIVO.
        */
        private void setDescuento(String[] camposLine)
        {

            if(camposLine.Length == 6){

                // The field order is codigo, baseImponible, porcentaje, monto. DES and CAR instead
                // put baseImponible first and motivo third.
                ProductoDescuento Descuento = new ProductoDescuento();

                Descuento.codigo = camposLine[1];
                Descuento.baseImponible = camposLine[2];
                Descuento.porcentaje = camposLine[3];
                Descuento.monto = camposLine[4];

                this.arrayProd[indexPlu - 1].descuento = Descuento;



            }
            else
            {
                throw new NotImplementedException("Identificador PLU-D no cuenta con los campos requeridos");
            }

        }

        /*
        METODO PARA ENVIO DE DATOS DEL IDENTIFICADOR PLU-C.
        EN ESTE METODO SE RECIBEN LOS DATOS RELACIONADOS A LOS CARGOS A NIVEL PRODUCTO DENTRO DEL ARCHIVO.
        */
        private void setcargo(String[] camposLine)
        {

            if(camposLine.Length == 6)
            {
                ProductoCargo cargo = new ProductoCargo();

                cargo.codigo = camposLine[1];
                cargo.baseImponible = camposLine[2];
                cargo.porcentaje = camposLine[3];
                cargo.monto = camposLine[4];

                // One cargo per product, so the last PLU-C line under a product wins.
                this.arrayProd[indexPlu-1].cargo = cargo;


            }
            else
            {
                throw new NotImplementedException("Identificador PLU-C no cuenta con los campos requeridos");
            }

        }

        /*
        METODO PARA ENVIO DE DATOS DEL IDENTIFICADOR DES.
        EN ESTE METODO SE RECIBEN LOS DATOS RELACIONADOS A LOS DESCUENTOS GENERALES DEL DOCUMENTO ELECTRONICO.
        */
        private void setDescuentoGlobal(String[] camposLine)
        {

            if(camposLine.Length == 6)
            {
                // Order here is baseImponible, porcentaje, motivo, monto. There is one object per
                // document, so the last DES line replaces earlier ones.
                DescuentosGlobales descuentos = new DescuentosGlobales();

                descuentos.baseImponible = camposLine[1];
                descuentos.porcentaje = camposLine[2];
                descuentos.motivo = camposLine[3];
                descuentos.monto = camposLine[4];

                this.obj.descuentosGlobales = descuentos;

            }
            else
            {
                throw new NotImplementedException("Identificador DES no cuenta con los campos requeridos");
            }

        }

        /*
        METODO PARA ENVIO DE DATOS DEL IDENTIFICADOR CAR.
        EN ESTE METODO SE RECIBEN LOS DATOS RELACIONADOS A LOS CARGOS GENERALES DEL DOCUMENTO ELECTRONICO.
        */
        private void setCargoglobal(String[] camposLine)
        {

            if(camposLine.Length == 6)
            {
                CargosGlobales cargos = new CargosGlobales();

                cargos.baseImponible = camposLine[1];
                cargos.porcentaje = camposLine[2];
                cargos.motivo = camposLine[3];
                cargos.monto = camposLine[4];

                // Same layout and last-line-wins rule as DES.
                this.obj.cargosGlobales = cargos;

            }
            else
            {
                throw new NotImplementedException("Identificador CAR no cuenta con los campos requeridos");
            }

        }

        /*
        METODO PARA ENVIO DE DATOS DEL IDENTIFICADOR PER.
        EN ESTE METODO SE RECIBEN LOS DATOS RELACIONADOS A LAS PERCEPCIONES DENTRO DEL ARCHIVO.
        */
        private void setPercepciones(String[] camposLine)
        {
            if(camposLine.Length == 6)
            {
                Percepcion percepcion = new Percepcion();

                percepcion.codigo = camposLine[1];
                percepcion.baseImponible = camposLine[2];
                percepcion.porcentaje = camposLine[3];
                percepcion.monto = camposLine[4];

                // Same field order as PLU-D, with codigo first. There is one percepcion per
                // document.
                this.obj.percepcion = percepcion;

            }
            else
            {
                throw new NotImplementedException("Identificador PER no cuenta con los campos requeridos");
            }

        }

        /*
        METODO PARA ENVIO DE DATOS DEL IDENTIFICADOR DET.
        EN ESTE METODO SE RECIBEN LOS DATOS RELACIONADOS A LA DETRACCION DENTRO DEL ARCHIVO.
        */
        private void setDetraccion(String[] camposLine)
        {
            if(camposLine.Length == 7)
            {
                // Built into a local and handed to Enviar through this.detraccion. No list is
                // touched here; Enviar does the adding.
                Detraccion detraccion = new Detraccion();

                detraccion.codigo = camposLine[1];
                detraccion.numCuentaBancodelaNacion = camposLine[2];
                detraccion.medioPago = camposLine[3];
                detraccion.porcentaje = camposLine[4];
                detraccion.monto = camposLine[5];

                this.detraccion = detraccion;

            }

            else
            {
                throw new Exception("Identificador DET no cuenta con los campos requeridos");
            }

        }

        /*
        METODO PARA ENVIO DE DATOS DEL IDENTIFICADOR DET-H.
        EN ESTE METODO SE RECIBEN LOS DATOS RELACIONADOS A LOS RECURSOS HIDROBIOLOGICOS DENTRO DEL ARCHIVO.
        */
        private void setRecursosHidrobiologicos(String[] camposLine)
        {

            if(camposLine.Length == 10)
            {

                // Ten parts, with indexes 1 to 8 read. The result goes to this.recursosH, and
                // Enviar appends it under the current detraction.
                RecursosHidrobiologicos recursosH = new RecursosHidrobiologicos();
                recursosH.codigo = camposLine[1];
                recursosH.matricula = camposLine[2];
                recursosH.nombre = camposLine[3];
                recursosH.descripcionEspecie = camposLine[4];
                recursosH.cantidadEspecie = camposLine[5];
                recursosH.unidadMedida = camposLine[6];
                recursosH.lugarDescarga = camposLine[7];
                recursosH.fechaDescarga = camposLine[8];

                this.recursosH = recursosH;

            }
            else
            {
                throw new Exception("Identificador DET-H no cuenta con los campos requeridos");
            }

        }

        /*
        METODO PARA ENVIO DE DATOS DEL IDENTIFICADOR DET-C.
        EN ESTE METODO SE RECIBEN LOS DATOS RELACIONADOS AL SERVICIO DE TRANSPORTE DE CARGA DENTRO DEL ARCHIVO.
        */
        private void setServiciosDeTransporteCarga(String[] camposLine)
        {
            if(camposLine.Length == 10)
            {
                // Ten parts, with indexes 1 to 8 read. The result goes to this.sTransporteCarga,
                // and Enviar appends it under the current detraction.
                ServicioTransporteCarga transporteCarga = new ServicioTransporteCarga();

                transporteCarga.ubigeoOrigen = camposLine[1];
                transporteCarga.direccionOrigen = camposLine[2];
                transporteCarga.ubigeoDestino = camposLine[3];
                transporteCarga.direccionDestino = camposLine[4];
                transporteCarga.detalledelViaje = camposLine[5];
                transporteCarga.referenciaServicio = camposLine[6];
                transporteCarga.referenciaCargaEfectiva = camposLine[7];
                transporteCarga.referenciaCargaNominal = camposLine[8];

                this.sTransporteCarga = transporteCarga;

            }
            else
            {
                throw new Exception("Identificador DET-C no cuenta con los campos requeridos");
            }

        }

        /*
        METODO PARA ENVIO DE DATOS DEL IDENTIFICADOR DET-T.
        EN ESTE METODO SE RECIBEN LOS DATOS RELACIONADOS AL DETALLE DE TRAMOS DENTRO DEL ARCHIVO.
        */
        private void setDetalleTramos(String[] camposLine)
        {
            if(camposLine.Length == 7)
            {
                // Seven parts, with indexes 1 to 5 read. The result goes to this.dTramos for the
                // current transport record.
                DetalleTramos tramos = new DetalleTramos();

                tramos.puntoOrigen = camposLine[1];
                tramos.puntoDestino = camposLine[2];
                tramos.descripcion = camposLine[3];
                tramos.valorPreliminarReferencia = camposLine[4];
                tramos.identificador = camposLine[5];

                this.dTramos = tramos;

            }
            else
            {
                throw new Exception("Identificador DET-T no cuenta con los campos requeridos");
            }

        }

        /*
        METODO PARA ENVIO DE DATOS DEL IDETIFICADOR DET-V
        EN ESTE METODO SE RECIBEN LOS DATOS RELACIONADOS AL VEHICULO DENTRO DEL ARCHIVO.
        */
        private void setDetalleDelVehiculo(String[] camposLine)
        {

            if(camposLine.Length == 8)
            {
                // Eight parts, with indexes 1 to 6 read. The result is stored in dVehiculo, which
                // Enviar appends to the current transport's vehicle list.
                DetalleVehiculo detalleV = new DetalleVehiculo();

                detalleV.configuracionVehicular = camposLine[1];
                detalleV.cargaUtil = camposLine[2];
                detalleV.cargaEfectiva = camposLine[3];
                detalleV.valorReferencial = camposLine[4];
                detalleV.valorPreliminar = camposLine[5];
                detalleV.factordeRetorno = camposLine[6];

                this.dVehiculo = detalleV;

            }
            else
            {
                throw new Exception("Identificador DET-V no cuenta con los campos requeridos");
            }

        }

        /*
        METODO PARA ENVIO DE DATOS DEL IDETIFICADOR ANT
        EN ESTE METODO SE RECIBEN LOS DATOS RELACIONADOS A LOS ANTICIPOS DENTRO DEL ARCHIVO.
        */
        private void setAnticipos(String[] camposLine)
        {

            if (camposLine.Length == 8)
            {
                Anticipos anticipos = new Anticipos();

                anticipos.rucEmisorComprobante = camposLine[1];
                anticipos.identificador = camposLine[2];
                anticipos.fecha = camposLine[3];
                anticipos.tipodocumento = camposLine[4];
                anticipos.montoPrepagado = camposLine[5];
                anticipos.codigoTipoMoneda = camposLine[6];

                // obj.anticipo is refreshed after every ANT line, so it always matches the list.
                this.arrayOfAnticipos.Add(anticipos);
                this.obj.anticipo = this.arrayOfAnticipos.ToArray();

                

            }
            else
            {
                throw new Exception("Identificador ANT no cuenta con los campos requeridos");
            }
        }

        /// <summary>
        /// METODO PARA ENVIO DE DATOS DEL IDENTIFICADOR TOT
        /// EN ESTE METODO SE RECIBEN LOS DATOS RELACIONADOS AL TOTAL DENTRO DEL ARCHIVO.
        /// </summary>
        /// <param name="camposLine"></param>
        private void setTotales(String[] camposLine)
        {
            if (camposLine.Length == 14)
            {

                // Fourteen parts, with indexes 1 to 12 read. A new Totales is created at each TOT
                // line, so a subtotal from an earlier TOT-S is lost if another TOT follows.
                Totales totales = new Totales();

                totales.sumaTotalDescuentosporItem = camposLine[1];
                totales.sumatoriaImpuestosOG = camposLine[2];
                totales.subtotalValorVenta = camposLine[3];
                totales.totalISC = camposLine[4];
                totales.totalIGV = camposLine[5];
                totales.totalIVAP = camposLine[6];
                totales.totalOtrostributos = camposLine[7];
                totales.montoTotalImpuestos = camposLine[8];
                totales.montoRedondeo = camposLine[9];
                totales.montoTotalAnticipos = camposLine[10];
                totales.importeTotalVenta = camposLine[11];
                totales.importeTotalPagar = camposLine[12];

                this.obj.totales = totales;
            }
            else
            {
                throw new Exception("Identificador TOT no cuenta con los campos requeridos");
            }
        }

        /// <summary>
        /// METODO PARA ENVIO DE DATOS DEL IDENTIFICADOR TOT-S
        /// EN ESTE METODO SE RECIBEN LOS DATOS RELACIONADOS AL SUBTOTAL DENTRO DEL ARCHIVO.
        /// </summary>
        /// <param name="camposLine"></param>
        private void setSubTotales(String[] camposLine)
        {

            if (camposLine.Length == 10)
            {
                Subtotal subtotal = new Subtotal();

                subtotal.IGV = camposLine[1];
                subtotal.IVAP = camposLine[2];
                subtotal.exoneradas = camposLine[3];
                subtotal.inafectas = camposLine[4];
                subtotal.gratuitas = camposLine[5];
                subtotal.exportacion = camposLine[6];
                subtotal.ISC = camposLine[7];
                subtotal.otrosTributos = camposLine[8];


                // Relies on a Totales placed by an earlier TOT line; this is why TOT-S must follow
                // TOT.
                this.obj.totales.subtotal = subtotal;
            }
            else
            {
                throw new Exception ("EMI NO CUENTA CON LOS CAMPOS REQUERIDOS");
            } 
        }

        /// <summary>
        /// 
        /// EN ESTE METODO SE RECIBEN LOS DATOS RELACIONADOS AL fISE DENTRO DEL ARCHIVO.
        /// </summary>
        /// <param name="camposLine"></param>
        private void setFise(String[] camposLine)
        {

            if(camposLine.Length == 5)
            {

                FondoIncSocEnergetico fise = new FondoIncSocEnergetico();

                fise.Motivo = camposLine[1];
                fise.monto = camposLine[2];
                fise.baseImponible = camposLine[3];

                // Enviar reads this field right after the call and appends it to arrayofFise.
                this.fise = fise;
            }
            else
            {
                throw new Exception ("EMI NO CUENTA CON LOS CAMPOS REQUERIDOS");
            } 
        }

        /// <summary>
        /// A PAG line with any count other than seven parts is ignored and no exception is thrown.
        /// Otherwise the last PAG line wins.
        /// </summary>
        private void setPago(String[] camposLine)
        {
            if(camposLine.Length == 7)
            {
                Pago pago = new Pago();
                pago.metodoPago = camposLine[1];
                pago.fechaInicio = camposLine[2];
                pago.fechaFin = camposLine[3];
                pago.moneda = camposLine[4];
                pago.tipoCambio = camposLine[5];
                
                this.obj.pago = pago;
            }
     
        }


        /// <summary>
        /// 
        /// EN ESTE METODO SE RECIBEN LOS DATOS RELACIONADOS A LA guia de remision DENTRO DEL ARCHIVO.
        /// </summary>
        /// <param name="camposLine"></param>
        private void setFacturaGuiabase(String[] camposLine)
        {
            if (camposLine.Length == 7)
            {
                // Creates the container that FGA-D, FGA-V and FGA-L then fill.
                FacturaGuia facturaGuia = new FacturaGuia();

                facturaGuia.motivoTraslado = camposLine[1];
                facturaGuia.pesoBrutototal = camposLine[2];
                facturaGuia.fechaInicio = camposLine[3];
                facturaGuia.cantidadVehiculos = camposLine[4];
                facturaGuia.subcontrato = camposLine[5];

                this.obj.facturaGuia = facturaGuia;

            }
            else
            {
                throw new NotImplementedException("Identificador FGA no cuenta con los campos requeridos");
            }
        }

        private void setFacturaGuiainformacionPartida(String[] camposLine)
        {
            if(camposLine.Length == 4)
            {
                InformacionPartida informacion = new InformacionPartida();

                informacion.ubigeo = camposLine[1];
                informacion.direccion = camposLine[2];

                // Requires obj.facturaGuia to have been set by an earlier FGA line.
                this.obj.facturaGuia.informacionPartida = informacion;

            }
            else
            {
                throw new NotImplementedException("Identificador FGA-D no cuenta con los campos requeridos");
            }

        }
        private void setFacturaGuiainformacionVehiculo(String[] camposLine)
        {
            if (camposLine.Length == 8)
            {
                InformacionVehiculo info = new InformacionVehiculo();

                info.placaVehiculo = camposLine[1];
                info.documentacionTransportista = camposLine[2];
                info.razonSocialTransportista = camposLine[3];
                info.modalidad = camposLine[4];
                info.registroMTC = camposLine[5];
                info.constanciaInscripcion = camposLine[6];

                // Same requirement: an FGA line must come first.
                this.obj.facturaGuia.informacionVehiculo = info;

            }
            else
            {

                throw new NotImplementedException("Identificador FGA-V no cuenta con los campos requeridos");
            }

        }
        private void setFacturaGuiainformacionllegada(String[] camposLine)
        {
            if (camposLine.Length == 8)
            {
                InformacionLlegada informacion = new InformacionLlegada();

                informacion.ubigeo = camposLine[1];
                informacion.direccion = camposLine[2];
                informacion.urbanizacion = camposLine[3];
                informacion.provincia = camposLine[4];
                informacion.departamento = camposLine[5];
                informacion.distrito = camposLine[6];

                // Same requirement: an FGA line must come first.
                this.obj.facturaGuia.informacionLlegada = informacion;

            }
            else
            {
                throw new NotImplementedException("Identificador FGA-L no cuenta con los campos requeridos");
            }

        }


        // linea adicionales

        private void setLineasAdicionales(string[] camposLine)
        {

            if(camposLine.Length == 4)
            {
                LineasAdicionales lADIS = new LineasAdicionales();

                lADIS.codigo = camposLine[1];
                lADIS.valor = camposLine[2];
                
                // Unlike PDF lines, LAD entries reach obj at once, because the array is rebuilt
                // after each line.
                arrayOfLad.Add(lADIS);

                this.obj.lineasAdicionales = arrayOfLad.ToArray();

                

            }
            else
            {
                throw new Exception("Identificador LAD no cuenta con los campos requeridos");
            }

        }
        
        // PDF PERSONALIZACION

        private List<LineasAdicionales> arrayOfLad = new List<LineasAdicionales>();
        /// <summary>
        /// Lists declared with initializers here are created again by Enviar at each call.
        /// </summary>
        private List<PersonalizacionPDF> arrayOfPdf = new List<PersonalizacionPDF>();

        private void setPdf(String[] camposLine)
        {

            if (camposLine.Length == 5)
            {
                PersonalizacionPDF pdf = new PersonalizacionPDF();

                pdf.seccion = camposLine[1];
                pdf.titulo = camposLine[2];
                pdf.valor = camposLine[3];

                // PDF entries stay in the list and are copied to obj.personalizacionPDF only when
                // Enviar finishes reading.
                arrayOfPdf.Add(pdf);

            }
            else
            {
                throw new Exception("Identificador PDF no cuenta con los campos requeridos");
            }

        }

        //operaciones turisticas
        // Turismo hospedaje
        private List<OperacionesTuristicas> arrayOfOturisticas = new List<OperacionesTuristicas>();
        /// <summary>
        /// One shared container. Enviar fills its three arrays after reading and wraps it in a
        /// single-element array.
        /// </summary>
        private OperacionesTuristicas oTuristicas = new OperacionesTuristicas();
        private List<Hospedaje> arrayOfOpt = new List<Hospedaje>();
        private List<PaqueteTuristico> arrayOfOptp = new List<PaqueteTuristico>();
        private List<TransportePasajeros> arrayOfOptt = new List<TransportePasajeros>();

        private void setOperacionesturisticasH(String[] camposLine)
        {

            if (camposLine.Length == 11)
            {
                Hospedaje hospedaje = new Hospedaje();

                // Field 1 holds type and number as in REC. A value with no slash throws
                // IndexOutOfRangeException, which is not caught here and ends the parse.
                string[] arrayOfTypeValue = camposLine[1].Split('/');
                hospedaje.tipoDocumentoHuesped = arrayOfTypeValue[0];
                hospedaje.numDocumentoHuesped = arrayOfTypeValue[1];
                hospedaje.codigoPaisEmisionPasaporte = camposLine[2];
                hospedaje.razonSocialHuesped = camposLine[3];
                hospedaje.codigoPaisResidenciaHuesped = camposLine[4];
                hospedaje.fechaIngresoPais = camposLine[5];
                hospedaje.fechaIngresoHotel = camposLine[6];
                hospedaje.fechaSalidaHotel = camposLine[7];
                hospedaje.fechaConsumo = camposLine[8];
                hospedaje.diasPermanencia = camposLine[9];

                arrayOfOpt.Add(hospedaje);

                
            }
            else
            {
                throw new Exception("Identificador OPT no cuenta con los campos requeridos");
            }

        }

        /// <summary>
        /// Five parts, with the same type and number split in field 1 and indexes 2 and 3 read.
        /// </summary>
        private void setOperacionesturisticasI(String[] camposLine)
        {

            if (camposLine.Length == 5)
            {
                PaqueteTuristico paquet = new PaqueteTuristico();

                string[] arrayOfTypeValue = camposLine[1].Split('/');
                paquet.tipoDocumentoHuesped = arrayOfTypeValue[0];
                paquet.numDocumentoHuesped = arrayOfTypeValue[1];
                paquet.codigoPaisEmisionPasaporte = camposLine[2];
                paquet.razonSocialHuesped = camposLine[3];

                arrayOfOptp.Add(paquet);



            }
            else
            {
                throw new Exception("Identificador OPT-P no cuenta con los campos requeridos");
            }

        }

        private void setOperacionesturisticasT(String[] camposLine)
        {
            // With any count other than eleven parts the line is skipped and no exception is
            // thrown.
            if (camposLine.Length == 11)
            {

                TransportePasajeros transporteP = new TransportePasajeros();

                transporteP.numAsiento = camposLine[1];
                transporteP.infoManifiestoPasajero = camposLine[2];
                transporteP.fechaHoraInicioProgramado = camposLine[3];

                // The passenger's type and number are in field 4 here, not in field 1 as in OPT
                // and OPT-P.
                string[] arrayOfTypeValue = camposLine[4].Split('/');
                transporteP.tipoIDPasajero = arrayOfTypeValue[0];
                transporteP.numIDPasajero = arrayOfTypeValue[1];


                transporteP.razonSocialPasajero = camposLine[5];
                transporteP.ubigeoDestino = camposLine[6];
                transporteP.direccionDestino = camposLine[7];
                transporteP.ubigeoOrigen = camposLine[8];
                transporteP.direccionOrigen = camposLine[9];

                arrayOfOptt.Add(transporteP);
            }
        }
        //VENTAS AL SECTOR PUBLICO
        private List<VentasSectorPublico> arraOfVSP = new List<VentasSectorPublico>();
        /// <summary>
        /// With six parts the object is set as obj.ventasSectorPublico, so the last VSP line wins.
        /// Other lengths are ignored without error.
        /// </summary>
        private void setVentasSectorPublico(String[] camposLine)
        {

            if(camposLine.Length == 6)
            {
                VentasSectorPublico vsp = new VentasSectorPublico();

                vsp.expediente = camposLine[1];
                vsp.codigoUnidadEjecutora = camposLine[2];
                vsp.numContrato = camposLine[3];
                vsp.numProcesoSeleccion = camposLine[4];

                arraOfVSP.Add(vsp);
                this.obj.ventasSectorPublico = vsp;


            }
        }

        private List<GastosHipotecarios> arrayOfHPV = new List<GastosHipotecarios>();
        private void setGastosHPV(String[] camposLine)
        {

            // Thirteen parts, with indexes 1 to 11 read. Entries reach obj only after the file
            // ends.
            if(camposLine.Length == 13)
            {
                GastosHipotecarios gastosHipotecarios = new GastosHipotecarios();

                gastosHipotecarios.numContrato = camposLine[1];
                gastosHipotecarios.fechaOtorgamientoCredito = camposLine[2];
                gastosHipotecarios.tipoPrestamo = camposLine[3];
                gastosHipotecarios.partidaRegistral = camposLine[4];
                gastosHipotecarios.indicadorPrimeraVivienda = camposLine[5];
                gastosHipotecarios.codigoUbigeo = camposLine[6];
                gastosHipotecarios.direccionCompleta = camposLine[7];
                gastosHipotecarios.urbanizacion = camposLine[8];
                gastosHipotecarios.provincia = camposLine[9];
                gastosHipotecarios.departamento = camposLine[10];
                gastosHipotecarios.distrito = camposLine[11];

                arrayOfHPV.Add(gastosHipotecarios);


            }
            else
            {
                throw new Exception("Identificador HPV no cuenta con los campos requeridos");
            }
        }


        //MIGRACION DE DOCUMENTOS AUTORIZADOS
        private List<MigracionDocsAutorizados> arrayOfMDA = new List<MigracionDocsAutorizados>();
        /// <summary>
        /// Single container filled after reading, in the same way as oTuristicas.
        /// </summary>
        private MigracionDocsAutorizados mDA = new MigracionDocsAutorizados();

        //Carta porte Aereo
        private List<cartaPorteAereo> arrayOfCPA = new List<cartaPorteAereo>();
        /// <summary>
        /// Six parts, with indexes 1 to 4 read. Entries go into mDA.cartaPorteAereo at the end of
        /// Enviar.
        /// </summary>
        private void setCPA(String[] camposLine)
        {

            if(camposLine.Length == 6)
            {
                cartaPorteAereo cPA = new cartaPorteAereo();

                cPA.ubigeoOrigen = camposLine[1];
                cPA.direccionOrigen = camposLine[2];
                cPA.ubigeoDestino = camposLine[3];
                cPA.direccionDestino = camposLine[4];

                arrayOfCPA.Add(cPA);


            }
            else
            {
                throw new Exception("Identificador CPA no cuenta con los campos requeridos");
            }
        }

        //transporte ferroviario pasajeros
        private List<BVMETransporteFerrovario> arrayOfTFP = new List<BVMETransporteFerrovario>();
        /// <summary>
        /// Fourteen parts. Field 3 holds the passenger's type and number, split on a slash. Results
        /// go to arrayOfTFP, which Enviar copies into the migracion container at the end.
        /// </summary>
        private void setTFP(String[] camposLine)
        {
            if(camposLine.Length == 14)
            {
                BVMETransporteFerrovario tFP = new BVMETransporteFerrovario();

                tFP.RUCAgenteVentas = camposLine[1];
                tFP.razonSocialPasajero = camposLine[2];

                string[] arrayOfIdDocPasajero = camposLine[3].Split('/');
                tFP.tipoDocPasajero = arrayOfIdDocPasajero[0];
                tFP.numDocPasajero = arrayOfIdDocPasajero[1];

                tFP.ubigeoOrigen = camposLine[4];
                tFP.direccionOrigen = camposLine[5];
                tFP.ubigeoDestino = camposLine[6];
                tFP.direccionDestino = camposLine[7];
                tFP.numeroAsiento = camposLine[8];
                tFP.inicioViaje = camposLine[9];
                tFP.horaProgramada = camposLine[10];
                tFP.formaPago = camposLine[11];
                tFP.numeroAutorizacionTransaccion = camposLine[12];

                arrayOfTFP.Add(tFP);


            }
            else
            {
                throw new Exception("Identificador TFP no cuenta con los campos requeridos");
            }
        }

        //Pago de regalia petrolera

        private List<pagoRegaliaPetrolera> arrayOfPRP = new List<pagoRegaliaPetrolera>();
        /// <summary>
        /// Seven parts, with indexes 1 to 5 read. Entries go into mDA.pagoRegaliaPetrolera at the
        /// end of Enviar.
        /// </summary>
        private void setPRP(String[] camposLine)
        {

            if(camposLine.Length == 7)
            {
                pagoRegaliaPetrolera pRP = new pagoRegaliaPetrolera();

                pRP.decreto = camposLine[1];
                pRP.areaContrato = camposLine[2];
                pRP.fechaInicioPago = camposLine[3];
                pRP.fechaFinPago = camposLine[4];
                pRP.fechaPago = camposLine[5];

                arrayOfPRP.Add(pRP);


            }
            else
            {
                throw new Exception("Identificador PRP no cuenta con los campos requeridos");
            }

        }
       
        private Service service = new Service();

        /// <summary>
        /// VARIABLES DE INDEX PARA ARRAYS
        /// </summary>

        public int indexDetra = 0;
        /// <summary>
        /// Counts DET-C lines under the current DET. DET-T and DET-V use indextranspc - 1 to reach
        /// the latest one.
        /// </summary>
        public int indextranspc = 0;
        /// <summary>
        /// Kept equal to arrayProd.Count by setProducto and reset to zero at the start of Enviar.
        /// </summary>
        private int indexPlu = 0;

    }

}
