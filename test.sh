#!/usr/bin/env bash
# Compila y prueba el programa real con el sustituto de user32.dll (stubs/user32.c)
cd "$(dirname "$0")" && dotnet build -nologo -v q || exit 1
programa=$PWD/bin/Debug/net10.0/Program.dll
ok=0 mal=0

anota() # descripción, resultado
{
    if [ "$2" = 0 ]; then ok=$((ok + 1)); else mal=$((mal + 1)); echo "FALLO: $1"; fi
}

espera() # descripción, archivo, contenido esperado (sondeo de 10 s como máximo)
{
    for n in $(seq 100); do
        [ "$(cat "$2" 2>/dev/null)" = "$3" ] && break
        sleep 0.1
    done
    [ "$(cat "$2" 2>/dev/null)" = "$3" ]; anota "$1" $?
}

arranca() { coproc timeout 60 dotnet "$programa"; pid=$COPROC_PID; }
sale() { echo >&"${COPROC[1]}"; wait $pid; anota "Enter sale con 0" $?; }

# a) carpeta vacía: valores iniciales, dos pulsaciones de la tecla 101 y salida
cd "$(mktemp -d)" && arranca
espera "contador inicial" contador.txt 0
espera "frase inicial" frase.txt " - Esta es la frase"
espera "tecla inicial" tecla.txt 101
touch tecla-101; espera "una pulsación" contador.txt "1 - Esta es la frase"
touch tecla-101; espera "dos pulsaciones" contador.txt "2 - Esta es la frase"
sale

# b) archivos ya escritos: tecla con espacios, frase propia y contador seguido
cd "$(mktemp -d)" && printf ' 65\n' > tecla.txt && printf muertes > frase.txt && printf '7 muertes' > contador.txt
arranca
touch tecla-65; espera "pulsación de la tecla 65" contador.txt "8 muertes"
sale

echo "$ok passed, $mal failed"
[ $mal = 0 ]
