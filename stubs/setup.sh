# Sourced by the start command (stubs/run.sh) and the test command (tests/run.sh):
# installs the Debian packages that are missing and builds the modem-lines shim.
need=""
for package in mono-devel libmono-system-windows-forms4.0-cil xvfb socat gcc; do
    dpkg -s $package >/dev/null 2>&1 || need="$need $package"
done
if [ -n "$need" ]; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y $need
fi
shim="$PWD/stubs/modemlines.so"
gcc -shared -fPIC -o "$shim" stubs/modemlines.c -ldl
