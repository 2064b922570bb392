/* Sustituto sencillo del teclado que hay tras user32.dll de Windows: solo GetAsyncKeyState.
   Un archivo tecla-<vKey> en la carpeta de trabajo es una pulsación: se borra y la tecla
   se da por pulsada (0x8000) una vez; si no, 0. */
#include <stdio.h>

short GetAsyncKeyState(int vKey)
{
    char nombre[32];
    snprintf(nombre, sizeof nombre, "tecla-%d", vKey);
    return remove(nombre) == 0 ? (short)0x8000 : 0;
}
