#!/usr/bin/env python3
"""Stand-in for the game server (the real dedicated server is a host this project does not have).

It is started from the game folder (start.sh), reads the .con files the daemon writes there, listens on
127.0.0.1 at the port of modmanager.con and answers the remote console protocol that RCON/Connection.cs and
RCON/Command.cs speak: greeting and digest seed, MD5 login, \\x02-framed commands and \\x04-ended replies.
All answers come from its own state. A tester decides who is on the server with players.txt in the game folder
(one `bf2cc pl` row of 46 tab-separated fields a line) and what they say with chat.txt (one chat row a line:
player id, name, team, channel, time, text). Each connection reads the chat buffers from where it last stopped.. Every command received is appended to commands.log.
"""
import hashlib, os, random, re, socket, string, struct, sys, threading, time, zlib
import xml.etree.ElementTree as ET

ROOT = os.path.dirname(os.path.abspath(__file__))
LOCK = threading.RLock()
BAN_FIELDS = ['Name', 'Period', 'Address', 'Key', 'ProfileID', 'By', 'Reason', 'Method']


def args_of(text):
    """Splits a command's arguments on spaces; a double-quoted part is one argument."""
    return [a if a else b for a, b in re.findall(r'"([^"]*)"|(\S+)', text)]


def read_con(path):
    """Yields (name, value) of each `name value` line of a .con file."""
    if os.path.exists(path):
        for line in open(path, errors='replace'):
            parts = line.strip().split(None, 1)
            if parts and not parts[0].lower().startswith(('rem', '#')):
                yield parts[0], (args_of(parts[1]) or [''])[0] if len(parts) > 1 else ''


class Server:
    def __init__(self, argv):
        opts = {}
        for i, a in enumerate(argv[:-1]):
            if a.startswith('+'):
                opts[a[1:].lower()] = argv[i + 1]
        self.mod = os.path.basename(opts.get('modpath', 'mods/bf2142').rstrip('/'))
        self.settings_dir = os.path.join(ROOT, 'mods', self.mod, 'settings')
        self.config = opts.get('config') or os.path.join(self.settings_dir, 'serversettings.con')
        self.maplist_file = opts.get('maplist') or os.path.join(self.settings_dir, 'maplist.con')
        self.pb_dir = os.path.join(opts.get('pbpath') or os.path.join(ROOT, 'pb'), 'svss')
        self.mm = dict(read_con(os.path.join(os.path.dirname(self.config), 'modmanager.con')))
        self.sv = {'novehicles': '0'}  # the game's default for a setting that no .con file writes
        self.sv.update((k.lower()[3:], v) for k, v in read_con(self.config) if k.lower().startswith('sv.'))
        self.scores = {k.lower()[16:]: v for k, v in read_con(os.path.join(self.settings_dir, 'scoremanagersetup.con'))
                       if k.lower().startswith('scoremanager.set')}
        self.logic = {'teamname1': 'PAC', 'teamname2': 'EU', 'teamflag1': 'PAC', 'teamflag2': 'EU',
                      'teamlanguage1': 'English', 'teamlanguage2': 'English', 'godmode': '0', 'nrofrounds': '1'}
        self.maps, self.current, self.next = [], 0, 0
        self.load_maplist()
        self.status, self.started, self.round_start, self.paused_at, self.paused_for = 1, time.time(), 0, None, 0
        self.server_chat, self.admins, self.slots, self.pb = [], [], [], {'ssnext': 0}
        self.bans_file = os.path.join(self.settings_dir, 'mm_bans.xml')
        self.load_bans()
        self.reset_round()

    # --- state kept in files -------------------------------------------------------------------
    def load_maplist(self):
        self.maps = []
        if os.path.exists(self.maplist_file):
            for line in open(self.maplist_file):
                a = args_of(line)
                if len(a) >= 3 and a[0].lower() == 'maplist.append':
                    self.maps.append([a[1], a[2], a[3] if len(a) > 3 else ''])
        self.current, self.next = 0, (1 % len(self.maps)) if self.maps else 0

    def save_maplist(self):
        with open(self.maplist_file, 'w') as f:
            for m in self.maps:
                f.write(' '.join(['maplist.append'] + [x for x in m if x]) + '\n')

    def load_bans(self):
        self.bans = []
        if os.path.exists(self.bans_file):
            for row in ET.parse(self.bans_file).getroot():
                self.bans.append({c.tag: c.text or '' for c in row})

    def save_bans(self):
        root = ET.Element('BanList')
        for b in self.bans:
            row = ET.SubElement(root, 'Ban')
            for k in BAN_FIELDS:
                ET.SubElement(row, k).text = b.get(k, '')
        ET.ElementTree(root).write(self.bans_file)

    def players(self):
        path = os.path.join(ROOT, 'players.txt')
        if not os.path.exists(path):
            return []
        rows = [l.rstrip('\r\n').split('\t') for l in open(path)]
        return [r for r in rows if len(r) >= 46]

    def save_players(self, rows):
        with open(os.path.join(ROOT, 'players.txt'), 'w') as f:
            f.writelines('\t'.join(r) + '\n' for r in rows)

    def player(self, pid):
        for r in self.players():
            if r[0] == str(pid).strip():
                return r
        return None

    def change_player(self, pid, change):
        rows = self.players()
        for r in list(rows):
            if r[0] == str(pid).strip():
                if change(r) is False:
                    rows.remove(r)
        self.save_players(rows)

    def ban(self, row, by_address, period, reason='', by='', method='Key'):
        self.bans.append({'Name': row[1], 'Period': period, 'Address': row[18] if by_address else '', 'Key': row[42],
                          'ProfileID': row[10], 'By': by, 'Reason': reason, 'Method': method})
        self.save_bans()
        self.change_player(row[0], lambda r: False)

    # --- the round -------------------------------------------------------------------------------
    def reset_round(self):
        self.round_start, self.paused_for = time.time(), 0
        self.paused_at = self.round_start if self.paused_at else None
        start = int(self.logic.get('defaultnumberoftickets', 300)) * int(self.sv.get('ticketratio') or 100) // 100
        for team in ('1', '2'):
            self.logic['defaultnumberoftickets' + team] = str(start)
            self.logic['numberoftickets' + team] = str(start)

    def run_next(self):
        if self.maps:
            self.current, self.next = self.next, (self.next + 1) % len(self.maps)
        self.reset_round()

    def snapshot(self):
        pl = self.players()
        m = self.maps[self.current % len(self.maps)] if self.maps else ['', '', '']
        n = self.maps[self.next % len(self.maps)] if self.maps else ['', '', '']
        elapsed = int((self.paused_at or time.time()) - self.round_start - self.paused_for)
        limit = int(self.sv.get('timelimit') or 0)
        team = lambda t: [self.logic.get('teamname' + t, ''), '0', self.logic['defaultnumberoftickets' + t],
                          self.logic['numberoftickets' + t], '0.0']
        return '\t'.join(['stand-in 1.0', str(self.status), self.sv.get('maxplayers', '0'),
                          str(sum(r[4] != '0' for r in pl)), str(sum(r[4] == '0' for r in pl)), m[0], n[0],
                          self.sv.get('servername', '')] + team('1') + team('2') +
                         [str(elapsed), str(max(0, limit - elapsed)), m[1], self.mod, m[2] or '0', str(limit),
                          self.sv.get('autobalanceteam', '0'), self.sv.get('ranked', '0'),
                          str(sum(r[2] == '1' for r in pl)), str(sum(r[2] == '2' for r in pl)),
                          '%.1f' % (time.time() - self.started), self.sv.get('numreservedslots', '0')])

    def pause(self, on):
        """A pause stops the round's clock; the game status stays as it is."""
        if on and not self.paused_at:
            self.paused_at = time.time()
        elif not on and self.paused_at:
            self.paused_for += time.time() - self.paused_at
            self.paused_at = None
        return 'Game paused' if self.paused_at else 'Game unpaused'

    def chat_line(self, name, channel, text):
        self.server_chat.append('\t'.join(['-1', name, '0', channel, time.strftime('%H:%M:%S'), text]))

    # --- the commands ------------------------------------------------------------------------------
    def setting(self, store, name, args):
        """getX, setX value and the bare X (with or without a value) address one setting."""
        low = name.lower()
        if low.startswith('get'):
            return store.get(low[3:] + ''.join(args[:1]), store.get(low[3:], ''))
        if low.startswith('set') and args:
            key = low[3:]
            if len(args) > 1:
                key += args[0].rstrip(',')
            store[key] = args[-1]
            return ''
        if args:
            store[low] = args[-1]
            return ''
        return store.get(low, '')

    def execute(self, line, session):
        with LOCK:
            with open(os.path.join(ROOT, 'commands.log'), 'a') as log:
                log.write(line + '\n')
            word, _, rest = line.partition(' ')
            word = word.lower()
            if word == 'exec':
                name, _, rest = rest.partition(' ')
                return self.exec_(name, rest, args_of(rest))
            if word == 'bf2cc':
                name, _, rest = rest.partition(' ')
                return self.bf2cc(name.lower(), rest, session)
            if word == 'mm':
                a = args_of(rest)
                if a and a[0].lower() == 'printrunningconfig':
                    return '\n'.join('%s %s' % kv for kv in self.mm.items())
                if len(a) >= 4 and a[0].lower() == 'setparam':
                    self.mm['%s.%s' % (a[1], a[2])] = a[3]
                    return 'Parameter set'
            if word == 'map':
                a = args_of(rest)
                self.maps.insert(self.current + 1, [a[0], a[1], a[2] if len(a) > 2 else ''])
                self.next = self.current + 1
                self.run_next()
                return ''
            if word in ('ban', 'unban', 'banlist', 'clearbans', 'bm'):
                return self.banmanager(word, args_of(rest))
            return 'Unknown object or method!'

    def exec_(self, name, rest, a):
        obj, _, method = name.lower().partition('.')
        if obj == 'sv':
            return self.setting(self.sv, method, a)
        if obj == 'scoremanager':
            return self.setting(self.scores, method, a) or ('0' if method.startswith('get') else '')
        if obj == 'gamelogic':
            if method == 'reset':
                self.reset_round()
                return ''
            if method == 'togglepause':
                return self.pause(not self.paused_at)
            return self.setting(self.logic, method, a)
        if obj == 'game' and method == 'sayall':
            self.chat_line('Admin', 'ServerMessage', a[0] if a else '')
            return ''
        if obj == 'maplist':
            if method == 'list':
                return '\n'.join('%d: "%s" %s' % (i, m[0], ' '.join(x for x in m[1:] if x)) for i, m in enumerate(self.maps))
            if method == 'append':
                self.maps.append([a[0], a[1] if len(a) > 1 else 'gpm_cq', a[2] if len(a) > 2 else ''])
            elif method == 'remove' and 0 <= int(a[0]) < len(self.maps):
                del self.maps[int(a[0])]
            elif method == 'clear':
                self.maps = []
            elif method == 'save':
                self.save_maplist()
            elif method == 'load':
                self.load_maplist()
            return ''
        if obj == 'admin':
            if method in ('nextlevel', 'currentlevel'):
                if a and method == 'nextlevel':
                    self.next = int(a[0])
                    return ''
                return str(self.next if method == 'nextlevel' else self.current)
            if method == 'runnextlevel':
                self.run_next()
            elif method == 'restartmap':
                self.reset_round()
            elif method == 'kickplayer':
                self.change_player(a[0], lambda r: False)
            elif method == 'kickplayerbyname':
                self.save_players([r for r in self.players() if r[1] != a[0]])
            elif method in ('banplayer', 'banplayerkey'):
                row = self.player(a[0])
                if row:
                    self.ban(row, method == 'banplayer', a[1] if len(a) > 1 else 'Perm')
            elif method == 'addkeytobanlist':
                self.bans.append({'Key': a[0], 'Period': a[1] if len(a) > 1 else 'Perm', 'Method': 'Key'})
                self.save_bans()
            elif method == 'listbannedkeys':
                return '\n'.join(b['Key'] for b in self.bans if b.get('Key'))
            elif method == 'listbannedaddresses':
                return '\n'.join(b['Address'] for b in self.bans if b.get('Address'))
            else:
                return 'Unknown object or method!'
            return ''
        if obj == 'reservedslots':
            if method == 'addnick':
                self.slots.append(a[0])
            elif method == 'removenick' and a[0] in self.slots:
                self.slots.remove(a[0])
            elif method == 'clear':
                self.slots = []
            elif method == 'save':
                with open(os.path.join(self.settings_dir, 'reservedslots.con'), 'w') as f:
                    f.writelines(s + '\n' for s in self.slots)
            elif method == 'list':
                return '\n'.join(self.slots)
            return ''
        if obj.startswith('pb_sv_'):
            cmd = obj[6:]
            if cmd == 'ssnext':
                return '%06d' % self.pb['ssnext']
            if cmd == 'getss':
                os.makedirs(self.pb_dir, exist_ok=True)
                with open(os.path.join(self.pb_dir, 'pb%06d.png' % self.pb['ssnext']), 'wb') as f:
                    f.write(blank_png())
                self.pb['ssnext'] += 1
            elif cmd == 'kick':
                self.change_player(a[0], lambda r: False)
            else:
                self.pb[cmd] = a[0] if a else ''
            return ''
        if obj == 'quit':
            threading.Timer(0.2, lambda: os._exit(0)).start()
            return ''
        return 'Unknown object or method!'

    def bf2cc(self, name, rest, session):
        if name == 'si':
            return self.snapshot()
        if name == 'pl':
            return '\r'.join('\t'.join(r) for r in self.players())
        if name == 'check':
            return 'stand-in 1.0\tCOMPAT=True'
        if name in ('pause', 'unpause'):
            return self.pause(name == 'pause')
        if name == 'getplayerhash':
            row = self.player(rest)
            return row[42] if row else ''
        if name == 'switchplayer':
            def switch(r):
                r[2] = '2' if r[2] == '1' else '1'
            self.change_player(rest.split()[0], switch)
            return ''
        if name == 'killplayer':
            def kill(r):
                r[8] = '0'
            self.change_player(rest, kill)
            return ''
        if name == 'fling':
            return '' if self.player(rest.split('\t')[0]) else 'Player not found'
        if name == 'setadminname':
            session['admin'] = rest
            if rest not in self.admins:
                self.admins.append(rest)
            return ''
        if name == 'getadminlist':
            return '\r'.join(self.admins)
        if name == 'sendserverchat':
            self.chat_line('Server', 'ServerMessage', rest)
            return ''
        if name == 'sendadminchat':
            admin, _, text = rest.partition('\t')
            self.chat_line(admin, 'AdminChat', text)
            return ''
        if name == 'serverchatbuffer':
            new, session['server_read'] = self.server_chat[session.get('server_read', 0):], len(self.server_chat)
            return '\r'.join(new)
        if name == 'clientchatbuffer':
            path = os.path.join(ROOT, 'chat.txt')
            lines = open(path).read().splitlines() if os.path.exists(path) else []
            new, session['chat_read'] = lines[session.get('chat_read', 0):], len(lines)
            return '\r'.join(new)
        return 'Unknown object or method!'

    def banmanager(self, word, a):
        if word == 'ban':
            row = self.player(a[0])
            if row:
                self.ban(row, True, a[1] if len(a) > 1 else 'Perm', a[2] if len(a) > 2 else '')
            return ''
        if word == 'unban':
            left = [b for b in self.bans if a[0] not in (b.get('Key'), b.get('Address'))]
            found, self.bans = len(left) < len(self.bans), left
            self.save_bans()
            return ('Unbanned %s' if found else '%s not found') % a[0]
        if word == 'banlist':
            return '\n'.join('\t'.join(b.get(k, '') for k in BAN_FIELDS) for b in self.bans)
        if word == 'clearbans':
            self.bans = []
            self.save_bans()
            return 'Bans cleared'
        sub = a[0].lower() if a else ''
        if sub == 'addban' and len(a) >= 9:
            self.bans.append(dict(zip(['Method', 'Name', 'Period', 'Address', 'Key', 'ProfileID', 'By', 'Reason'], a[1:9])))
            self.save_bans()
            return 'Ban added'
        if sub == 'updateban' and len(a) >= 10:
            for b in self.bans:
                if a[1] in (b.get('Key'), b.get('Address')):
                    b.update(zip(['Method', 'Name', 'Period', 'Address', 'Key', 'ProfileID', 'By', 'Reason'], a[2:10]))
                    self.save_bans()
                    return 'Ban updated'
            return 'Ban not found'
        if sub == 'reloadbans':
            self.load_bans()
            return 'Bans reloaded'
        return 'Unknown object or method!'


def blank_png():
    chunk = lambda kind, data: struct.pack('>I', len(data)) + kind + data + struct.pack('>I', zlib.crc32(kind + data))
    return (b'\x89PNG\r\n\x1a\n' + chunk(b'IHDR', struct.pack('>IIBBBBB', 1, 1, 8, 0, 0, 0, 0)) +
            chunk(b'IDAT', zlib.compress(b'\x00\x00')) + chunk(b'IEND', b''))


def serve(server, conn):
    """One remote console client: login, then one reply ending in \\x04 for each \\x02-framed command."""
    salt = ''.join(random.choice(string.ascii_letters + string.digits) for _ in range(16))
    conn.sendall(('### Game server stand-in remote console\n### Digest seed: %s\n\n' % salt).encode())
    stream = conn.makefile('rb')
    session, logged_in = {}, False
    while True:
        raw = stream.readline()
        if not raw:
            break
        line = raw.decode('latin-1').rstrip('\n').lstrip('\x02')
        if not logged_in:
            expected = hashlib.md5((salt + server.mm.get('mm_rcon.rconPassword', '')).encode()).hexdigest()
            if line.startswith('login ') and line[6:].strip() == expected:
                logged_in = True
                conn.sendall(b'Authentication successful, rcon ready.\n\x04')
                continue
            conn.sendall(b'Authentication failed.\n\x04')
            break
        conn.sendall(server.execute(line, session).encode('latin-1', 'replace') + b'\x04')
    conn.close()


def main():
    server = Server(sys.argv[1:])
    listener = socket.socket()
    listener.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
    listener.bind(('127.0.0.1', int(server.mm.get('mm_rcon.rconPort', '4711'))))
    listener.listen(8)
    while True:
        conn, _ = listener.accept()
        threading.Thread(target=serve, args=(server, conn), daemon=True).start()


if __name__ == '__main__':
    main()
