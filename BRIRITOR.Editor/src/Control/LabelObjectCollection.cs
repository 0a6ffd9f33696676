/*
 * Keeps a label's elements in a dictionary keyed by a long id. Each entry pairs a canvas object
 * with its rendered bitmap. New ids come from the largest existing key plus one, or from the
 * object's own intIdOrden when that key is free. Lookups and setters check the key first and
 * answer null or false when it is missing. A whole collection can be deep-copied by binary
 * serialization, and enumeration walks the dictionary values.
 */
using System;
using System.Collections.Generic;
using BRIRITOR.Editor.Domain;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using BRIRITOR.Editor.Domain.Base_Objects;


namespace BRIRITOR.Editor.Control
{
    [Serializable]
    public class LabelObjectCollection : IEnumerable<LabelObject>
    {
        // Usado para guardar la resolucion de un formato aunque no este cargado todavia
        public int resolucionHorizontalFormatoTJX = 0;
        public string nombreFormato = string.Empty;
        /// <summary>
        /// The dictionary is public and can be swapped wholesale through setobjDictionary, so other
        /// code may read or change it directly.
        /// </summary>
        public Dictionary<long, LabelObject> objDictionary;

        public LabelObjectCollection()
        {
            objDictionary = new Dictionary<long, LabelObject>();
        }

        public bool Add(object obj)
        {
            try
            {
                // The search starts at 0, so negative keys never win and an empty collection gets
                // key 1. For example, keys {0, 3, 5} give 6.
                long key = 0;                                //Metemos el objeto en el diccionario
                foreach (long l in objDictionary.Keys)
                {
                    if (l > key)
                    {
                        key = l;
                    }
                }
                key++;
                // The bitmap is dropped to null. The method answers false only when the cast or
                // the call throws, such as for a non-LabelObject argument.
                Add(key, ((LabelObject)obj).CanvasObject, null);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// This adds only under a caller-chosen id. A duplicate id leaves the existing entry
        /// untouched and returns false.
        /// </summary>
        public bool Add(long id, BaseObject obj, System.Drawing.Bitmap bmp)
        {
            if (!objDictionary.ContainsKey(id))
            {
                LabelObject lo = new LabelObject();
                lo.Id = id;
                lo.CanvasObject = obj;
                lo.Bitmap = bmp;
                objDictionary.Add(id, lo);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// An empty collection starts at key 0. Otherwise the key is the largest key plus one, for
        /// example keys {2, 7} give 8.
        /// </summary>
        public long Add(BaseObject obj, System.Drawing.Bitmap bmp)
        {
            try
            {
                long key = 0;
                //Obtenemos el indice que toca
                if (objDictionary.Keys.Count == 0) key = 0;
                else
                {
                    foreach (long l in objDictionary.Keys)
                    {
                        if (l > key)
                        {
                            key = l;
                        }
                    }
                    key++;
                }
                if (!objDictionary.ContainsKey(key))
                {
                    LabelObject lo = new LabelObject();
                    lo.Id = key;
                    lo.CanvasObject = obj;
                    lo.CanvasObject.Name = obj.Name;
                    lo.Bitmap = bmp;
                    // The object's own order id takes priority when no entry holds it yet. With
                    // keys {0, 1}, an intIdOrden of 5 is used as is, while an intIdOrden of 1
                    // falls back to the computed key 2.
                    if (!objDictionary.ContainsKey(lo.CanvasObject.intIdOrden))
                    {
                        key = lo.CanvasObject.intIdOrden;
                    }
                    lo.Id = key;
                    lo.CanvasObject = obj;
                    lo.CanvasObject.Name = obj.Name;
                    lo.Bitmap = bmp;
                    //Metemos el objeto en el diccionario
                    objDictionary.Add(key, lo);
                    // The chosen key is written back into intIdOrden, so callers can later find
                    // the entry through the object's order id.
                    lo.CanvasObject.intIdOrden = key;
                    return key;
                }
                else return -1;
            }
            catch
            {
                // Any exception gives -1, for example a null obj failing when its Name is read.
                return -1;
            }

        }

        /// <summary>
        /// Stores the given dictionary by reference, so later changes through either reference are
        /// seen by both.
        /// </summary>
        public void setobjDictionary(Dictionary<System.Int64, LabelObject> objDict)
        {
            this.objDictionary = objDict;
        }


        public bool Delete(long id)
        {
            if (objDictionary.ContainsKey(id))
            {
                objDictionary.Remove(id);
                return true;
            }
            else
            {
                return false;
            }
        }

        public bool Clear()
        {
            try
            {
                objDictionary.Clear();
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool Exists(long id)
        {
            return objDictionary.ContainsKey(id);
        }

        public BaseObject getObject(long id)
        {
            if (objDictionary.ContainsKey(id))
            {
                return objDictionary[id].CanvasObject;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// The list follows the dictionary's enumeration order, not the numeric order of the keys.
        /// </summary>
        public List<BaseObject> getObjectCollection()
        {
            List<BaseObject> coleccion = new List<BaseObject>();
            foreach (long l in objDictionary.Keys)
            {
                coleccion.Add(objDictionary[l].CanvasObject);
            }
            return coleccion;
        }

        public System.Drawing.Bitmap getBitmap(long id)
        {
            if (objDictionary.ContainsKey(id))
            {
                return objDictionary[id].Bitmap;
            }
            else
            {
                return null;
            }
        }

        public bool setBitmap(long id, System.Drawing.Bitmap bmp)
        {
            if (objDictionary.ContainsKey(id))
            {
                objDictionary[id].Bitmap = bmp;
                return true;
            }
            return false;
        }

        public bool setObject(long id, BaseObject obj)
        {
            if (objDictionary.ContainsKey(id))
            {
                objDictionary[id].CanvasObject = obj;
                return true;
            }
            return false;
        }

        public bool setObjectAndBitmap(long id, BaseObject obj, System.Drawing.Bitmap bmp)
        {
            // The && short-circuits: if the id is missing, setObject returns false and the bitmap
            // is never touched. Both calls check the same id, so either both values change or
            // neither does.
            return (setObject(id, obj) && setBitmap(id, bmp));
        }

        /// <summary>
        /// Inside this method LabelObjectCollection names the generic type parameter, not the
        /// class. The argument is serialized and read back with BinaryFormatter, which gives a deep
        /// copy. Every object reachable from it must be marked serializable, or Serialize throws.
        /// </summary>
        public LabelObjectCollection Clone<LabelObjectCollection>(LabelObjectCollection obj)
        {
            using (var ms = new MemoryStream())
            {
                var formatter = new BinaryFormatter();
                formatter.Serialize(ms, obj);
                ms.Position = 0;
                return (LabelObjectCollection)formatter.Deserialize(ms);
            }
        }
        public IEnumerator<LabelObject> GetEnumerator()
        {
            foreach (LabelObject l in objDictionary.Values)
            {
                // Enumeration stops at the first null entry, so no values that come after it in
                // dictionary order are returned.
                if (l == null)
                {
                    break;
                }
                yield return l;
            }
        }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        private object Clone(BaseObject objeto)
        {
            // The lowercased full type name picks the concrete Clone to call. For example, an
            // object of type BRIRITOR.Editor.Domain.ImageAplink matches
            // "briritor.editor.domain.imageaplink". Any other type, subclasses included, uses the
            // base Clone.
            switch (objeto.GetType().ToString().ToLower())
            {

                case "briritor.editor.domain.textliteralaplink":
                    return ((TextLiteralAplink)objeto).Clone();
                case "briritor.editor.domain.textcounteraplink":
                    return ((TextCounterAplink)objeto).Clone();
                case "briritor.editor.domain.textdatetimeaplink":
                    return ((TextDateTimeAplink)objeto).Clone();
                case "briritor.editor.domain.textvariableaplink":
                    return ((TextVariableAplink)objeto).Clone();

                case "briritor.editor.domain.barcodes.barcodeformulaaplink":
                    return ((Domain.Barcodes.BarcodeFormulaAplink)objeto).Clone();
                case "briritor.editor.domain.imageaplink":
                    return ((ImageAplink)objeto).Clone();
                default:
                    return objeto.Clone();
            }
        }
    }
}
