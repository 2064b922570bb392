using System;
using System.IO;
using System.Threading;
using System.Runtime.InteropServices;

class Program
{
    [DllImport("user32.dll")]
    public static extern short GetAsyncKeyState(int vKey);

    static void Main(string[] args)
    {
        string filePath = "contador.txt";
        string fraseFilePath = "frase.txt";
        string teclaFilePath = "tecla.txt";

        // Verificar si el archivo existe, si no, crearlo con un valor inicial
        if (!File.Exists(filePath))
        {
            File.WriteAllText(filePath, "0");
        }

        if (!File.Exists(fraseFilePath))
        {
            File.WriteAllText(fraseFilePath, " - Esta es la frase");
        }

        if (!File.Exists(teclaFilePath))
        {
            File.WriteAllText(teclaFilePath, "101");
        }

        int keyToPress = Int32.Parse(File.ReadAllText(teclaFilePath).Trim());

        // Hilo para monitorear la tecla presionada
        Thread monitorThread = new Thread(() =>
        {
            while (true)
            {
                if ((GetAsyncKeyState(keyToPress) & 0x8000) != 0)
                {
                    UpdateNumberInFile(filePath, fraseFilePath);
                    Thread.Sleep(300); // Esperar un poco antes de la próxima acción
                }
            }
        });

        monitorThread.IsBackground = true; // Hilo en segundo plano
        monitorThread.Start();

        Console.WriteLine("La aplicación está corriendo en segundo plano. Presiona 'Enter' para salir.");
        Console.ReadLine();
    }

    static void UpdateNumberInFile(string filePath, string fraseFilePath)
    {
        string oldcont = File.ReadAllText(filePath);
        int i = int.Parse(oldcont.Split(' ')[0]);

        i = i + 1;

        string frase = File.ReadAllText(fraseFilePath).Trim();

        File.WriteAllText(filePath, i.ToString() +" "+ frase);
    }
}
