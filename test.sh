# The job's test: a realm writes ids 41 and 42, then Enter.
set -e
dotnet build -v q
timeout 120 python3 -c "
import socket, subprocess
realm = socket.create_server(('127.0.0.1', 0))
run = subprocess.Popen('dotnet run --no-build -- nsp://127.0.0.1:%d' % realm.getsockname()[1], shell=True, stdin=-1, stdout=-1, text=True)
peer = realm.accept()[0]
peer.sendall(b'41\n42\n')
out = run.stdout.readline() + run.stdout.readline() + run.communicate('\n')[0]
assert out == 'Message :41\nMessage :42\nExiting the application\n' and run.returncode == 0, out
"
echo '1 passed, 0 failed'
