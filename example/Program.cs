// Example host: starts the game at SampleScene and plays it from commands typed on standard input.
using System;

public static class Program
{
    public static void Main()
    {
        Consola consola = new Consola(true);
        Console.WriteLine("commands: click play|credits|back|playagain|video|next, press|release right|left|upright|upleft, slider jump|rotation VALUE, wait SECONDS, quit");
        Console.Write(Consola.Pantalla());
        string linea;
        while ((linea = Console.ReadLine()) != null && linea.Trim() != "quit")
        {
            Console.Write(consola.Ejecutar(linea));
        }
    }
}
