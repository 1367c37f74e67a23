# Sourced by test.sh and start.sh: builds the native stand-ins into stubs/bin and sets what
# Mono needs to use them (see README.md).
mkdir -p stubs/bin
for lib in serial/ptyioctl gdi32/gdi32; do
    out="stubs/bin/lib$(basename "$lib").so"
    if [ ! -f "$out" ] || [ "stubs/$lib.c" -nt "$out" ]; then
        gcc -shared -fPIC -O2 -o "$out" "stubs/$lib.c" -ldl
    fi
done
export MONO_IOMAP=all
# libgdi32.so answers the gdi32.dll and user32.dll calls that BrimeVo.dll.config maps to it.
export LD_LIBRARY_PATH="$PWD/stubs/bin${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"
# Lets Mono's SerialPort open a pty.
export LD_PRELOAD="$PWD/stubs/bin/libptyioctl.so"
