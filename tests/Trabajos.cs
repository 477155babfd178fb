using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>One test a job of design.md, played through the example's scene and commands.</summary>
public class Trabajos
{
    public Trabajos()
    {
        Console.SetError(TextWriter.Null);
        Programa.Iniciar();
    }

    static string Jugar(params string[] lineas)
    {
        string estado = null;
        foreach (var linea in lineas) estado = Programa.Ejecutar(linea);
        return estado;
    }

    [Fact]
    public void Arranque_logo_sin_musica_y_caratula_a_los_cinco_segundos()
    {
        Assert.Equal("Logo", Programa.Pantallas());
        Assert.Equal("", Programa.Sonando());
        Jugar("wait 5.2");
        Assert.Equal("Caratula", Programa.Pantallas());
    }
}
