/*
 * Checks the group standings two ways. Through the running app, it paints the groups view and
 * reads the private celdasClasificacion cells and the fase2 draw. Directly, it builds a Grupo from
 * Equipo and Partido objects, then calls procesarPartidos and after it calcularClasificacion.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Xunit;

namespace Pocket_World_Cup_2010.Tests
{
    public class GrupoTests
    {
        [Fact]
        public void LaClasificacionSeCalculaDeLosResultados()
        {
            DataSet partidos = Aplicacion.GrupoA();
            // Group B is not complete: its placeholders stay.
            Aplicacion.Resultado(partidos, "Argentina", "Nigeria", "1-0");
            using (Aplicacion app = new Aplicacion(partidos, 1))
            {
                app.Barra(1);
                Assert.Equal(Estado.fase1, app.Estado);
                app.Pintar();
                object[] celdas = app.Campo<object[]>("celdasClasificacion");
                // Each row is name, points and goals for-against. For example, Sudáfrica drew 1-1,
                // lost 0-3 and won 2-1 away, which gives 4 points and 3-5.
                string[] filas = celdas.Select(c => Leer(c, "nombre") + " " + Leer(c, "puntos") + " " + Leer(c, "golesFavor") + "-" + Leer(c, "golesContra")).ToArray();
                // México and Sudáfrica are level on 4 points: goal difference puts México second.
                Assert.Equal(new[] { "Uruguay 7 4-0", "México 4 3-2", "Sudáfrica 4 3-5", "Francia 1 1-4" }, filas);

                // With all six group A matches given results, its winner Uruguay opens the first
                // knockout match, and runner-up México is the visitor in match 52.
                Partido octavo = app.Campo<Grupo[]>("fase2")[0].partidos[0];
                Assert.Equal("Uruguay", octavo.local);
                Assert.Equal("2B", octavo.visitante);
                Assert.Equal("México", app.Campo<Grupo[]>("fase2")[0].partidos.First(p => p.orden == "52").visitante);
            }
        }

        private static string Leer(object celda, string campo)
        {
            return (string)celda.GetType().GetField(campo).GetValue(celda);
        }

        private static Equipo Equipo(string nombre)
        {
            // Every team gets the same image file from the build folder for both image arguments;
            // the test only needs them to differ by name.
            string imagen = Path.Combine(Aplicacion.carpeta, "imagenes", "equipos", "espana.png");
            return new Equipo(nombre, "X", imagen, imagen, "1", "0");
        }

        private static Partido Partido(string local, string visitante, string resultado)
        {
            return new Partido("1", local, visitante, resultado, "", "", "X", "16:00", "11/06/2010", "1", "");
        }

        [Fact]
        public void EmpateEnPuntosSeDecidePorDiferenciaYLuegoPorGoles()
        {
            Grupo grupo = new Grupo("X");
            grupo.equipos.AddRange(new[] { Equipo("P"), Equipo("Q"), Equipo("R"), Equipo("S") });
            grupo.partidos.Add(Partido("P", "S", "1-0"));
            grupo.partidos.Add(Partido("Q", "S", "3-2"));
            grupo.partidos.Add(Partido("R", "S", "2-1"));
            grupo.partidos.Add(Partido("P", "Q", "0-0"));
            grupo.partidos.Add(Partido("R", "P", "-"));
            grupo.procesarPartidos();
            Assert.False(grupo.todosJugados);
            grupo.calcularClasificacion();
            // P, Q and R have 4, 4 and 3 points; P and Q both +1: Q scored more.
            Assert.Equal(new[] { "Q", "P", "R", "S" }, grupo.equipos.Select(e => e.nombre).ToArray());
            Assert.Equal(new[] { 4, 4, 3, 0 }, grupo.equipos.Select(e => e.puntos).ToArray());
            // The unplayed R-P match counts for neither side: P and Q played two, R one, and S
            // three, all of them lost.
            Assert.Equal(new[] { 2, 2, 1, 3 }, grupo.equipos.Select(e => e.jugados).ToArray());
            Assert.Equal(3, grupo.equipos[3].derrotas);

            grupo.partidos.RemoveAt(4);
            grupo.procesarPartidos();
            Assert.True(grupo.todosJugados);
        }
    }
}
