# make test: baut alles samt Platzhaltern (stubs/) und führt alle Tests aus.
# make start: startet das Programm mit den Platzhaltern; socat steht für das Gerät an /dev/ttyS250.
STUBS = stubs/bin/libntdll.so stubs/bin/libserialline.so
EXE = src/bin/Debug/net48/250Hz.exe
export LD_LIBRARY_PATH := $(CURDIR)/stubs/bin
PRELOAD = LD_PRELOAD=$(CURDIR)/stubs/bin/libserialline.so

stubs/bin/lib%.so: stubs/%.c
	mkdir -p stubs/bin
	gcc -shared -fPIC -O2 -Wall -o $@ $< -ldl

test: $(STUBS)
	$(PRELOAD) xvfb-run -a dotnet test tests

$(EXE): src/*.cs src/*/*.cs src/250Hz.csproj
	dotnet build src

start: $(STUBS) $(EXE)
	socat -u pty,link=/dev/ttyS250,raw,echo=0 OPEN:stubs/bin/ttyS250.txt,creat,trunc & \
	$(PRELOAD) $(if $(DISPLAY),,xvfb-run -n 99 -s "-ac -screen 0 800x600x24") mono $(EXE); \
	kill $$!

.PHONY: test start
