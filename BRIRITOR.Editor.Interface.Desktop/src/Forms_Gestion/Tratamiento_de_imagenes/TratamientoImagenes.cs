using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace ClaseImagenes.Apolo
{
    /// <summary>Avisa de la imagen resultante de cada tratamiento.</summary>
    public delegate void ActualizamosImagen(Bitmap bmp);

    /// <summary>Avisa del nombre y tamaño de la imagen abierta: {nombre, ancho, alto, texto}.</summary>
    public delegate void ActualizamosNombreImagen(String[] nombre);

    /// <summary>
    /// Tratamientos de imagen de frmTratamientoImagen y frmTratamientoImagenAvanzada: blanco y negro,
    /// escala de grises, invertir, contornos, desenfoque, perímetro morfológico y máscaras 3x3.
    /// Cada resultado se guarda en un historial para deshacer y rehacer.
    /// </summary>
    public class TratamientoImagenes
    {
        public event ActualizamosImagen actualizaBMP;
        public event ActualizamosNombreImagen actualizaNombreImagen;

        private readonly List<Bitmap> historial = new List<Bitmap>();
        private int posicionHistorial = -1;
        private Bitmap imagenOriginal;

        #region Historial
        /// <summary>Guarda la imagen de partida (original = true) o añade un paso al historial.</summary>
        public Bitmap ActualizarImagen(Bitmap bmp, bool original)
        {
            if (original)
            {
                lock (historial)
                {
                    imagenOriginal = new Bitmap(bmp);
                    historial.Clear();
                    posicionHistorial = -1;
                }
            }
            Registrar(bmp);

            string nombreImagen = "Imagen";
            string texto = "*";
            if (original)
            {
                nombreImagen = "Original";
                texto = "";
            }
            if (actualizaNombreImagen != null)
            {
                actualizaNombreImagen(new String[] { nombreImagen, bmp.Width.ToString(), bmp.Height.ToString(), texto });
            }
            return bmp;
        }

        /// <summary>Deshacer: el paso anterior del historial.</summary>
        public Bitmap ListadoImagenesAtras
        {
            get
            {
                lock (historial)
                {
                    if (historial.Count == 0)
                    {
                        return ImagenOriginalGuardada;
                    }
                    if (posicionHistorial > 0)
                    {
                        posicionHistorial--;
                    }
                    return new Bitmap(historial[posicionHistorial]);
                }
            }
        }

        /// <summary>Rehacer: el paso siguiente del historial.</summary>
        public Bitmap ListadoImagenesAdelante
        {
            get
            {
                lock (historial)
                {
                    if (historial.Count == 0)
                    {
                        return ImagenOriginalGuardada;
                    }
                    if (posicionHistorial < historial.Count - 1)
                    {
                        posicionHistorial++;
                    }
                    return new Bitmap(historial[posicionHistorial]);
                }
            }
        }

        /// <summary>La imagen con la que se abrió el tratamiento.</summary>
        public Bitmap ImagenOriginalGuardada
        {
            get
            {
                lock (historial)
                {
                    if (imagenOriginal == null)
                    {
                        return null;
                    }
                    return new Bitmap(imagenOriginal);
                }
            }
        }

        private Bitmap Registrar(Bitmap resultado)
        {
            lock (historial)
            {
                if (imagenOriginal == null)
                {
                    imagenOriginal = new Bitmap(resultado);
                }
                if (posicionHistorial < historial.Count - 1)
                {
                    historial.RemoveRange(posicionHistorial + 1, historial.Count - posicionHistorial - 1);
                }
                historial.Add(new Bitmap(resultado));
                posicionHistorial = historial.Count - 1;
            }
            if (actualizaBMP != null)
            {
                actualizaBMP(resultado);
            }
            return resultado;
        }
        #endregion

        #region Acceso a pixeles
        private static int[] LeerPixeles(Bitmap bmp)
        {
            int[] pixeles = new int[bmp.Width * bmp.Height];
            using (Bitmap copia = new Bitmap(bmp.Width, bmp.Height, PixelFormat.Format32bppArgb))
            {
                using (Graphics grafico = Graphics.FromImage(copia))
                {
                    grafico.DrawImage(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));
                }
                BitmapData datos = copia.LockBits(new Rectangle(0, 0, copia.Width, copia.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                for (int y = 0; y < copia.Height; y++)
                {
                    Marshal.Copy(IntPtr.Add(datos.Scan0, y * datos.Stride), pixeles, y * copia.Width, copia.Width);
                }
                copia.UnlockBits(datos);
            }
            return pixeles;
        }

        private static Bitmap CrearBitmap(int[] pixeles, int ancho, int alto)
        {
            Bitmap bmp = new Bitmap(ancho, alto, PixelFormat.Format32bppArgb);
            BitmapData datos = bmp.LockBits(new Rectangle(0, 0, ancho, alto), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            for (int y = 0; y < alto; y++)
            {
                Marshal.Copy(pixeles, y * ancho, IntPtr.Add(datos.Scan0, y * datos.Stride), ancho);
            }
            bmp.UnlockBits(datos);
            return bmp;
        }

        private static int Argb(int alfa, int rojo, int verde, int azul)
        {
            return (alfa << 24) | (Limitar(rojo) << 16) | (Limitar(verde) << 8) | Limitar(azul);
        }

        private static int Limitar(double valor)
        {
            if (valor < 0)
            {
                return 0;
            }
            if (valor > 255)
            {
                return 255;
            }
            return (int)Math.Round(valor);
        }

        private static int Alfa(int pixel)
        {
            return (pixel >> 24) & 0xFF;
        }

        private static int Rojo(int pixel)
        {
            return (pixel >> 16) & 0xFF;
        }

        private static int Verde(int pixel)
        {
            return (pixel >> 8) & 0xFF;
        }

        private static int Azul(int pixel)
        {
            return pixel & 0xFF;
        }

        private static int Gris(int pixel)
        {
            return (int)Math.Round(0.299 * Rojo(pixel) + 0.587 * Verde(pixel) + 0.114 * Azul(pixel));
        }

        /// <summary>El color nuevo (sus canales rojo, verde y azul) con el alfa del pixel de origen.</summary>
        private static int ConservarAlfa(int pixel, int color)
        {
            return (pixel & unchecked((int)0xFF000000)) | (color & 0x00FFFFFF);
        }

        /// <summary>El gris del pixel (x, y); fuera de la imagen, el del borde más cercano.</summary>
        private static int GrisVecino(int[] gris, int ancho, int alto, int x, int y)
        {
            int fila = Math.Min(alto - 1, Math.Max(0, y));
            int columna = Math.Min(ancho - 1, Math.Max(0, x));
            return gris[fila * ancho + columna];
        }
        #endregion

        #region Tratamientos
        /// <summary>Blanco si el gris llega al umbral, negro si no.</summary>
        public Bitmap BlancoNegro(Bitmap bmp, int umbral)
        {
            int[] pixeles = LeerPixeles(bmp);
            for (int i = 0; i < pixeles.Length; i++)
            {
                int color = 0;
                if (Gris(pixeles[i]) >= umbral)
                {
                    color = 0xFFFFFF;
                }
                pixeles[i] = ConservarAlfa(pixeles[i], color);
            }
            return Registrar(CrearBitmap(pixeles, bmp.Width, bmp.Height));
        }

        /// <summary>Escala de grises; metodo 0 = luminancia (0.299, 0.587, 0.114), otro = media de los tres canales.</summary>
        public Bitmap EscalaGrises(Bitmap bmp, int metodo)
        {
            int[] pixeles = LeerPixeles(bmp);
            for (int i = 0; i < pixeles.Length; i++)
            {
                int gris;
                if (metodo == 0)
                {
                    gris = Gris(pixeles[i]);
                }
                else
                {
                    gris = (Rojo(pixeles[i]) + Verde(pixeles[i]) + Azul(pixeles[i])) / 3;
                }
                pixeles[i] = ConservarAlfa(pixeles[i], Argb(0, gris, gris, gris));
            }
            return Registrar(CrearBitmap(pixeles, bmp.Width, bmp.Height));
        }

        /// <summary>Negativo de los canales marcados.</summary>
        public Bitmap Invertir(Bitmap bmp, bool rojo, bool verde, bool azul)
        {
            int mascara = 0;
            if (rojo)
            {
                mascara = mascara | 0xFF0000;
            }
            if (verde)
            {
                mascara = mascara | 0x00FF00;
            }
            if (azul)
            {
                mascara = mascara | 0x0000FF;
            }
            int[] pixeles = LeerPixeles(bmp);
            for (int i = 0; i < pixeles.Length; i++)
            {
                pixeles[i] = ConservarAlfa(pixeles[i], pixeles[i] ^ mascara);
            }
            return Registrar(CrearBitmap(pixeles, bmp.Width, bmp.Height));
        }

        /// <summary>
        /// Contorno resaltado: donde el gradiente de Sobel del gris supera el umbral se pinta el
        /// color (rojo, verde, azul); el resto queda en blanco.
        /// </summary>
        public Image contornos(Bitmap bmp, int umbral, int rojo, int verde, int azul)
        {
            int ancho = bmp.Width;
            int alto = bmp.Height;
            int[] pixeles = LeerPixeles(bmp);
            int[] gris = new int[pixeles.Length];
            for (int i = 0; i < pixeles.Length; i++)
            {
                gris[i] = Gris(pixeles[i]);
            }
            int colorBorde = Argb(255, rojo, verde, azul);
            int colorFondo = Argb(255, 255, 255, 255);
            int[] salida = new int[pixeles.Length];
            for (int y = 0; y < alto; y++)
            {
                for (int x = 0; x < ancho; x++)
                {
                    int derecha = GrisVecino(gris, ancho, alto, x + 1, y - 1) + 2 * GrisVecino(gris, ancho, alto, x + 1, y) + GrisVecino(gris, ancho, alto, x + 1, y + 1);
                    int izquierda = GrisVecino(gris, ancho, alto, x - 1, y - 1) + 2 * GrisVecino(gris, ancho, alto, x - 1, y) + GrisVecino(gris, ancho, alto, x - 1, y + 1);
                    int abajo = GrisVecino(gris, ancho, alto, x - 1, y + 1) + 2 * GrisVecino(gris, ancho, alto, x, y + 1) + GrisVecino(gris, ancho, alto, x + 1, y + 1);
                    int arriba = GrisVecino(gris, ancho, alto, x - 1, y - 1) + 2 * GrisVecino(gris, ancho, alto, x, y - 1) + GrisVecino(gris, ancho, alto, x + 1, y - 1);
                    int gradienteX = derecha - izquierda;
                    int gradienteY = abajo - arriba;
                    if (Math.Sqrt(gradienteX * gradienteX + gradienteY * gradienteY) > umbral)
                    {
                        salida[y * ancho + x] = colorBorde;
                    }
                    else
                    {
                        salida[y * ancho + x] = colorFondo;
                    }
                }
            }
            return Registrar(CrearBitmap(salida, ancho, alto));
        }

        /// <summary>Desenfoque: media de la ventana cuadrada de lado 2*radio+1.</summary>
        public Image Distorsion(Bitmap bmp, int radio)
        {
            int ancho = bmp.Width;
            int alto = bmp.Height;
            int[] pixeles = LeerPixeles(bmp);
            int[] salida = new int[pixeles.Length];
            for (int y = 0; y < alto; y++)
            {
                for (int x = 0; x < ancho; x++)
                {
                    int sumaAlfa = 0;
                    int sumaRojo = 0;
                    int sumaVerde = 0;
                    int sumaAzul = 0;
                    int cantidad = 0;
                    for (int dy = -radio; dy <= radio; dy++)
                    {
                        for (int dx = -radio; dx <= radio; dx++)
                        {
                            int vecinoX = x + dx;
                            int vecinoY = y + dy;
                            if (vecinoX >= 0 && vecinoY >= 0 && vecinoX < ancho && vecinoY < alto)
                            {
                                int vecino = pixeles[vecinoY * ancho + vecinoX];
                                sumaAlfa += Alfa(vecino);
                                sumaRojo += Rojo(vecino);
                                sumaVerde += Verde(vecino);
                                sumaAzul += Azul(vecino);
                                cantidad++;
                            }
                        }
                    }
                    salida[y * ancho + x] = Argb(sumaAlfa / cantidad, sumaRojo / cantidad, sumaVerde / cantidad, sumaAzul / cantidad);
                }
            }
            return Registrar(CrearBitmap(salida, ancho, alto));
        }

        /// <summary>
        /// Perímetro morfológico por dilatación: dilatación de cada canal con el elemento
        /// estructural (máximo donde el elemento vale distinto de 0) menos la imagen de origen.
        /// </summary>
        public Image MorfologicasPerimetroDilatOrigin(Bitmap bmp, int[,] elemento)
        {
            int ancho = bmp.Width;
            int alto = bmp.Height;
            int centroFila = elemento.GetLength(0) / 2;
            int centroColumna = elemento.GetLength(1) / 2;
            int[] pixeles = LeerPixeles(bmp);
            int[] salida = new int[pixeles.Length];
            for (int y = 0; y < alto; y++)
            {
                for (int x = 0; x < ancho; x++)
                {
                    int origen = pixeles[y * ancho + x];
                    int maximoRojo = 0;
                    int maximoVerde = 0;
                    int maximoAzul = 0;
                    for (int i = 0; i < elemento.GetLength(0); i++)
                    {
                        for (int j = 0; j < elemento.GetLength(1); j++)
                        {
                            int vecinoY = y + i - centroFila;
                            int vecinoX = x + j - centroColumna;
                            if (elemento[i, j] != 0 && vecinoX >= 0 && vecinoY >= 0 && vecinoX < ancho && vecinoY < alto)
                            {
                                int vecino = pixeles[vecinoY * ancho + vecinoX];
                                maximoRojo = Math.Max(maximoRojo, Rojo(vecino));
                                maximoVerde = Math.Max(maximoVerde, Verde(vecino));
                                maximoAzul = Math.Max(maximoAzul, Azul(vecino));
                            }
                        }
                    }
                    salida[y * ancho + x] = Argb(Alfa(origen), maximoRojo - Rojo(origen), maximoVerde - Verde(origen), maximoAzul - Azul(origen));
                }
            }
            return Registrar(CrearBitmap(salida, ancho, alto));
        }

        /// <summary>Convolución de cada canal RGB con la máscara: valor = suma * factor + desplazamiento.</summary>
        public Image mascara3x3RGB(Bitmap bmp, double[,] mascara, double desplazamiento, double factor)
        {
            int ancho = bmp.Width;
            int alto = bmp.Height;
            int centroFila = mascara.GetLength(0) / 2;
            int centroColumna = mascara.GetLength(1) / 2;
            int[] pixeles = LeerPixeles(bmp);
            int[] salida = new int[pixeles.Length];
            for (int y = 0; y < alto; y++)
            {
                for (int x = 0; x < ancho; x++)
                {
                    double sumaRojo = 0;
                    double sumaVerde = 0;
                    double sumaAzul = 0;
                    for (int i = 0; i < mascara.GetLength(0); i++)
                    {
                        for (int j = 0; j < mascara.GetLength(1); j++)
                        {
                            int vecinoY = Math.Min(alto - 1, Math.Max(0, y + i - centroFila));
                            int vecinoX = Math.Min(ancho - 1, Math.Max(0, x + j - centroColumna));
                            int vecino = pixeles[vecinoY * ancho + vecinoX];
                            sumaRojo += mascara[i, j] * Rojo(vecino);
                            sumaVerde += mascara[i, j] * Verde(vecino);
                            sumaAzul += mascara[i, j] * Azul(vecino);
                        }
                    }
                    int alfa = Alfa(pixeles[y * ancho + x]);
                    salida[y * ancho + x] = Argb(alfa, Limitar(sumaRojo * factor + desplazamiento), Limitar(sumaVerde * factor + desplazamiento), Limitar(sumaAzul * factor + desplazamiento));
                }
            }
            return Registrar(CrearBitmap(salida, ancho, alto));
        }
        #endregion

        /// <summary>Elementos estructurales (int[,], 1 = dentro) para las operaciones morfológicas.</summary>
        public class ElementoEstructural
        {
            /// <summary>Todas las casillas dentro.</summary>
            private static int[,] Cuadrado(int lado)
            {
                int[,] elemento = new int[lado, lado];
                for (int i = 0; i < lado; i++)
                {
                    for (int j = 0; j < lado; j++)
                    {
                        elemento[i, j] = 1;
                    }
                }
                return elemento;
            }

            /// <summary>La diagonal de arriba a la izquierda a abajo a la derecha.</summary>
            private static int[,] DiagonalA(int lado)
            {
                int[,] elemento = new int[lado, lado];
                for (int i = 0; i < lado; i++)
                {
                    elemento[i, i] = 1;
                }
                return elemento;
            }

            /// <summary>La diagonal de arriba a la derecha a abajo a la izquierda.</summary>
            private static int[,] DiagonalB(int lado)
            {
                int[,] elemento = new int[lado, lado];
                for (int i = 0; i < lado; i++)
                {
                    elemento[i, lado - 1 - i] = 1;
                }
                return elemento;
            }

            /// <summary>Las casillas a distancia (filas más columnas) del centro no mayor que el radio.</summary>
            private static int[,] Diamante(int lado)
            {
                int[,] elemento = new int[lado, lado];
                int centro = lado / 2;
                for (int i = 0; i < lado; i++)
                {
                    for (int j = 0; j < lado; j++)
                    {
                        int distancia = Math.Abs(i - centro) + Math.Abs(j - centro);
                        if (distancia <= centro)
                        {
                            elemento[i, j] = 1;
                        }
                    }
                }
                return elemento;
            }

            /// <summary>Las casillas cuyo cuadrado de la distancia al centro no pasa de radio * radio + radio.</summary>
            private static int[,] Disco(int lado)
            {
                int[,] elemento = new int[lado, lado];
                int centro = lado / 2;
                for (int i = 0; i < lado; i++)
                {
                    for (int j = 0; j < lado; j++)
                    {
                        int distanciaFila = i - centro;
                        int distanciaColumna = j - centro;
                        if (distanciaFila * distanciaFila + distanciaColumna * distanciaColumna <= centro * centro + centro)
                        {
                            elemento[i, j] = 1;
                        }
                    }
                }
                return elemento;
            }

            public object Cuadrado3x3()
            {
                return Cuadrado(3);
            }

            public object Cuadrado5x5()
            {
                return Cuadrado(5);
            }

            public object Cuadrado7x7()
            {
                return Cuadrado(7);
            }

            public object Cuadrado9x9()
            {
                return Cuadrado(9);
            }

            public object DiagonalA3x3()
            {
                return DiagonalA(3);
            }

            public object DiagonalA5x5()
            {
                return DiagonalA(5);
            }

            public object DiagonalA7x7()
            {
                return DiagonalA(7);
            }

            public object DiagonalA9x9()
            {
                return DiagonalA(9);
            }

            public object DiagonalB3x3()
            {
                return DiagonalB(3);
            }

            public object DiagonalB5x5()
            {
                return DiagonalB(5);
            }

            public object DiagonalB7x7()
            {
                return DiagonalB(7);
            }

            public object DiagonalB9x9()
            {
                return DiagonalB(9);
            }

            public object Diamante3x3()
            {
                return Diamante(3);
            }

            public object Diamante5x5()
            {
                return Diamante(5);
            }

            public object Diamante7x7()
            {
                return Diamante(7);
            }

            public object Diamante9x9()
            {
                return Diamante(9);
            }

            public object Disco5x5()
            {
                return Disco(5);
            }

            public object Disco7x7()
            {
                return Disco(7);
            }

            public object Disco9x9()
            {
                return Disco(9);
            }
        }

        /// <summary>Máscaras de convolución 3x3 (double[,]) para mascara3x3RGB.</summary>
        public class Mascaras
        {
            private static readonly double RaizDeDos = Math.Sqrt(2);

            /// <summary>Divide cada valor de la máscara por el divisor.</summary>
            private static double[,] Dividir(double[,] mascara, double divisor)
            {
                for (int i = 0; i < mascara.GetLength(0); i++)
                {
                    for (int j = 0; j < mascara.GetLength(1); j++)
                    {
                        mascara[i, j] = mascara[i, j] / divisor;
                    }
                }
                return mascara;
            }

            // Relieve direccional: suma 1, conserva el brillo.
            public object EmbossingEste()
            {
                return new double[,] { { -1, 0, 1 }, { -1, 1, 1 }, { -1, 0, 1 } };
            }

            public object EmbossingNoreste()
            {
                return new double[,] { { 0, 1, 1 }, { -1, 1, 1 }, { -1, -1, 0 } };
            }

            public object EmbossingNorte()
            {
                return new double[,] { { 1, 1, 1 }, { 0, 1, 0 }, { -1, -1, -1 } };
            }

            public object EmbossingOeste()
            {
                return new double[,] { { 1, 0, -1 }, { 1, 1, -1 }, { 1, 0, -1 } };
            }

            public object EmbossingSudeste()
            {
                return new double[,] { { -1, -1, 0 }, { -1, 1, 1 }, { 0, 1, 1 } };
            }

            public object EmbossingSur()
            {
                return new double[,] { { -1, -1, -1 }, { 0, 1, 0 }, { 1, 1, 1 } };
            }

            // Frei-Chen.
            public object FreichenHori()
            {
                return new double[,] { { -1, -RaizDeDos, -1 }, { 0, 0, 0 }, { 1, RaizDeDos, 1 } };
            }

            public object FreichenVert()
            {
                return new double[,] { { -1, 0, 1 }, { -RaizDeDos, 0, RaizDeDos }, { -1, 0, 1 } };
            }

            // Gradiente direccional (brújula).
            public object GradienteEste()
            {
                return new double[,] { { -1, 1, 1 }, { -1, -2, 1 }, { -1, 1, 1 } };
            }

            public object GradienteNoreste()
            {
                return new double[,] { { 1, 1, 1 }, { -1, -2, 1 }, { -1, -1, 1 } };
            }

            public object GradienteNorte()
            {
                return new double[,] { { 1, 1, 1 }, { 1, -2, 1 }, { -1, -1, -1 } };
            }

            public object GradienteOeste()
            {
                return new double[,] { { 1, 1, -1 }, { 1, -2, -1 }, { 1, 1, -1 } };
            }

            public object GradienteSudeste()
            {
                return new double[,] { { -1, -1, 1 }, { -1, -2, 1 }, { 1, 1, 1 } };
            }

            public object GradienteSur()
            {
                return new double[,] { { -1, -1, -1 }, { 1, -2, 1 }, { 1, 1, 1 } };
            }

            // Paso alto (realce).
            public object HIGH16()
            {
                double[,] mascara = new double[,] { { -1, -1, -1 }, { -1, 16, -1 }, { -1, -1, -1 } };
                return Dividir(mascara, 8);
            }

            public object HIGH1a()
            {
                return new double[,] { { -1, -1, -1 }, { -1, 9, -1 }, { -1, -1, -1 } };
            }

            public object HIGH1b()
            {
                return new double[,] { { 0, -1, 0 }, { -1, 5, -1 }, { 0, -1, 0 } };
            }

            // Kirsch (ángulo del borde, 0 = este).
            public object Kirsch0()
            {
                return new double[,] { { -3, -3, 5 }, { -3, 0, 5 }, { -3, -3, 5 } };
            }

            public object Kirsch45()
            {
                return new double[,] { { -3, 5, 5 }, { -3, 0, 5 }, { -3, -3, -3 } };
            }

            public object Kirsch90()
            {
                return new double[,] { { 5, 5, 5 }, { -3, 0, -3 }, { -3, -3, -3 } };
            }

            public object Kirsch135()
            {
                return new double[,] { { 5, 5, -3 }, { 5, 0, -3 }, { -3, -3, -3 } };
            }

            public object Kirsch180()
            {
                return new double[,] { { 5, -3, -3 }, { 5, 0, -3 }, { 5, -3, -3 } };
            }

            public object Kirsch225()
            {
                return new double[,] { { -3, -3, -3 }, { 5, 0, -3 }, { 5, 5, -3 } };
            }

            public object Kirsch270()
            {
                return new double[,] { { -3, -3, -3 }, { -3, 0, -3 }, { 5, 5, 5 } };
            }

            public object Kirsch315()
            {
                return new double[,] { { -3, -3, -3 }, { -3, 0, 5 }, { -3, 5, 5 } };
            }

            // Laplacianas.
            public object Laplaciana1()
            {
                return new double[,] { { 0, -1, 0 }, { -1, 4, -1 }, { 0, -1, 0 } };
            }

            public object Laplaciana2()
            {
                return new double[,] { { -1, -1, -1 }, { -1, 8, -1 }, { -1, -1, -1 } };
            }

            public object Laplaciana3()
            {
                return new double[,] { { 1, -2, 1 }, { -2, 4, -2 }, { 1, -2, 1 } };
            }

            public object Laplaciana4()
            {
                return new double[,] { { -1, 2, -1 }, { 2, -4, 2 }, { -1, 2, -1 } };
            }

            public object LaplacianaDiagonal()
            {
                return new double[,] { { -1, 0, -1 }, { 0, 4, 0 }, { -1, 0, -1 } };
            }

            public object LaplacianaHorizont()
            {
                return new double[,] { { 0, 0, 0 }, { -1, 2, -1 }, { 0, 0, 0 } };
            }

            public object LaplacianaVertical()
            {
                return new double[,] { { 0, -1, 0 }, { 0, 2, 0 }, { 0, -1, 0 } };
            }

            // Detección de líneas.
            public object LineasHorizontales()
            {
                return new double[,] { { -1, -1, -1 }, { 2, 2, 2 }, { -1, -1, -1 } };
            }

            public object LineasVerticales()
            {
                return new double[,] { { -1, 2, -1 }, { -1, 2, -1 }, { -1, 2, -1 } };
            }

            // Paso bajo (suavizado).
            public object LOW9()
            {
                double[,] mascara = new double[,] { { 1, 1, 1 }, { 1, 1, 1 }, { 1, 1, 1 } };
                return Dividir(mascara, 9);
            }

            public object LOW10()
            {
                double[,] mascara = new double[,] { { 1, 1, 1 }, { 1, 2, 1 }, { 1, 1, 1 } };
                return Dividir(mascara, 10);
            }

            public object LOW12()
            {
                double[,] mascara = new double[,] { { 1, 1, 1 }, { 1, 4, 1 }, { 1, 1, 1 } };
                return Dividir(mascara, 12);
            }

            // Prewitt.
            public object PrewittDiag1()
            {
                return new double[,] { { 0, 1, 1 }, { -1, 0, 1 }, { -1, -1, 0 } };
            }

            public object PrewittDiag2()
            {
                return new double[,] { { -1, -1, 0 }, { -1, 0, 1 }, { 0, 1, 1 } };
            }

            public object PrewittHoriz()
            {
                return new double[,] { { -1, -1, -1 }, { 0, 0, 0 }, { 1, 1, 1 } };
            }

            public object PrewittVert()
            {
                return new double[,] { { -1, 0, 1 }, { -1, 0, 1 }, { -1, 0, 1 } };
            }

            // Repujado.
            public object Repujado()
            {
                return new double[,] { { -2, -1, 0 }, { -1, 1, 1 }, { 0, 1, 2 } };
            }

            // Resta de la imagen desplazada (horizontal, vertical, diagonal).
            public object Resta1()
            {
                return new double[,] { { 0, 0, 0 }, { -1, 1, 0 }, { 0, 0, 0 } };
            }

            public object Resta2()
            {
                return new double[,] { { 0, -1, 0 }, { 0, 1, 0 }, { 0, 0, 0 } };
            }

            public object Resta3()
            {
                return new double[,] { { -1, 0, 0 }, { 0, 1, 0 }, { 0, 0, 0 } };
            }

            // Sobel.
            public object SobelDiagonal1()
            {
                return new double[,] { { 0, 1, 2 }, { -1, 0, 1 }, { -2, -1, 0 } };
            }

            public object SobelDiagonal2()
            {
                return new double[,] { { -2, -1, 0 }, { -1, 0, 1 }, { 0, 1, 2 } };
            }

            public object SobelH()
            {
                return new double[,] { { -1, -2, -1 }, { 0, 0, 0 }, { 1, 2, 1 } };
            }

            public object SobelV()
            {
                return new double[,] { { -1, 0, 1 }, { -2, 0, 2 }, { -1, 0, 1 } };
            }
        }
    }
}
