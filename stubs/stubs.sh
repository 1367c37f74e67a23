# Sourced by test.sh and start.sh: builds the serial stand-in into stubs/bin and sets what
# Mono needs to use it (see README.md). The build makes the gdi32 one beside BrimeVo.dll.
mkdir -p stubs/bin
out=stubs/bin/libptyioctl.so
if [ ! -f "$out" ] || [ stubs/serial/ptyioctl.c -nt "$out" ]; then
    gcc -shared -fPIC -O2 -o "$out" stubs/serial/ptyioctl.c -ldl
fi
export MONO_IOMAP=all
# Lets Mono's SerialPort open a pty.
export LD_PRELOAD="$PWD/stubs/bin/libptyioctl.so"
