#!/usr/bin/env python3
"""The build's generator of the compiled grammar tables that part 233 loads (Parser.Grammar.<name>.cgt),
from the .grm sources beside it:  python3 cgt.py <in.grm> <out.cgt>

It reads the line-based .grm format (%name, %case-insensitive, %start, %set, %terminal, %whitespace,
%commentline, %nonterminal, %eof, %error directives and `Lhs ::= symbols` rules, `|` lines continuing the last Lhs),
builds one DFA over the scanned terminals (regex -> NFA -> DFA over character sets) and LALR(1) tables,
and writes them as a CGT v1 file (the format stubs/com.calitha.goldparser/CGTReader.cs reads).
Symbols and rules are numbered in the order they are declared. Grammar errors end the run with exit
code 1; ambiguous DFA accepts and LALR conflicts are resolved and reported on stderr as warnings.
"""
import struct
import sys
from collections import deque

NONTERMINAL, TERMINAL, WHITESPACE, EOF, COMMENTLINE, ERROR = 0, 1, 2, 3, 6, 7
SHIFT, REDUCE, GOTO, ACCEPT = 1, 2, 3, 4


class GrammarError(Exception):
    pass


# ---- character sets: sorted tuples of inclusive (lo, hi) ranges ----
def ranges(chars):
    out = []
    for c in sorted(set(chars)):
        if out and out[-1][1] == c - 1:
            out[-1] = (out[-1][0], c)
        else:
            out.append((c, c))
    return tuple(out)


def union(a, b):
    out = []
    for lo, hi in sorted(a + b):
        if out and lo <= out[-1][1] + 1:
            out[-1] = (out[-1][0], max(hi, out[-1][1]))
        else:
            out.append((lo, hi))
    return tuple(out)


def minus(a, b):
    out = []
    for lo, hi in a:
        for blo, bhi in b:
            if bhi < lo or blo > hi:
                continue
            if blo > lo:
                out.append((lo, blo - 1))
            lo = bhi + 1
            if lo > hi:
                break
        if lo <= hi:
            out.append((lo, hi))
    return tuple(out)


def fold_case(s):
    extra = []
    for lo, hi in s:
        for base, other in ((65, 97), (97, 65)):
            a, b = max(lo, base), min(hi, base + 25)
            if a <= b:
                extra.append((a - base + other, b - base + other))
    return union(s, tuple(extra))


PREDEFINED = {
    'Letter': ((65, 90), (97, 122)), 'Digit': ((48, 57),), 'Printable': ((0x20, 0x7E),),
    'Whitespace': ranges(map(ord, ' \t\r\n\f\v')), 'All': ((1, 0xFFFF),),
}


# ---- .grm reading ----
def strip_comment(text):
    """Cuts a '#' comment off a pattern text, leaving '#' inside quotes and [brackets] alone."""
    quote = bracket = False
    i = 0
    while i < len(text):
        c = text[i]
        if quote:
            quote = c != "'"
        elif bracket:
            if c == '\\':
                i += 1
            bracket = c != ']'
        elif c == "'":
            quote = True
        elif c == '[':
            bracket = True
        elif c == '#':
            return text[:i]
        i += 1
    return text


def lex_pattern(text, where):
    """Pattern/set-expression tokens: ('lit', str), ('set', ranges or name), ('op', ch)."""
    toks, i = [], 0
    while i < len(text):
        c = text[i]
        if c.isspace():
            i += 1
        elif c == "'":
            s, i = '', i + 1
            while True:
                if i >= len(text):
                    raise GrammarError(where + 'unclosed quote')
                if text[i] == "'":
                    if text[i + 1:i + 2] == "'":
                        s, i = s + "'", i + 2
                        continue
                    i += 1
                    break
                s, i = s + text[i], i + 1
            toks.append(('lit', s))
        elif c == '[':
            chars, i = [], i + 1
            while i < len(text) and text[i] != ']':
                if text[i] == '\\':
                    i += 1
                if i < len(text):
                    chars.append(ord(text[i]))
                i += 1
            if i >= len(text):
                raise GrammarError(where + 'unclosed [')
            toks.append(('set', ranges(chars)))
            i += 1
        elif c == '{':
            j = text.find('}', i)
            if j < 0:
                raise GrammarError(where + 'unclosed {')
            body, i = text[i + 1:j].strip(), j + 1
            if body.startswith('&'):
                try:
                    lo, _, hi = body.partition('..')
                    lo = int(lo[1:], 16)
                    hi = int(hi.strip()[1:], 16) if hi else lo
                except ValueError:
                    raise GrammarError(where + 'bad character code {%s}' % body)
                toks.append(('set', ((lo, hi),)))
            else:
                toks.append(('set', body))
        elif c in '()|*+?-':
            toks.append(('op', c))
            i += 1
        else:
            raise GrammarError(where + 'unexpected %r in pattern (bare words are not allowed)' % text[i:].split()[0])
    return toks


class Grammar:
    def __init__(self):
        self.name, self.case_insensitive, self.start = '', False, None
        self.sets = dict(PREDEFINED)
        self.symbols = [['EOF', EOF, None], ['Error', ERROR, None]]  # name, kind, pattern tokens
        self.index = {}
        self.rules = []  # (lhs, [rhs ids])

    def resolve_set(self, tok, where):
        if isinstance(tok[1], str):
            if tok[1] not in self.sets:
                raise GrammarError(where + 'unknown set {%s}' % tok[1])
            return self.sets[tok[1]]
        return tok[1]

    def set_expr(self, toks, where):
        result, op = (), '+'
        for n, tok in enumerate(toks):
            if n % 2:
                if tok not in (('op', '+'), ('op', '-')):
                    raise GrammarError(where + 'sets are joined by + or -')
                op = tok[1]
            else:
                if tok[0] == 'lit':
                    s = ranges(map(ord, tok[1]))
                elif tok[0] == 'set':
                    s = self.resolve_set(tok, where)
                else:
                    raise GrammarError(where + 'set item expected')
                result = union(result, s) if op == '+' else minus(result, s)
        if not toks or len(toks) % 2 == 0:
            raise GrammarError(where + 'incomplete set expression')
        return result

    def declare(self, name, kind, pattern, where):
        if name in (s[0] for s in self.symbols):
            raise GrammarError(where + 'duplicate symbol name %r' % name)
        self.symbols.append([name, kind, pattern])

    def read(self, path):
        lhs = None
        pending = []  # (rule lhs name, rhs names, where)
        with open(path, encoding='utf-8-sig') as f:
            lines = f.read().splitlines()
        for n, raw in enumerate(lines, 1):
            where = '%s(%d): ' % (path, n)
            line = raw.strip()
            if line.startswith('%'):
                parts = line.split(None, 2)
                word = parts[0]
                if word not in ('%set', '%terminal', '%whitespace', '%commentline'):  # no quotes: a plain '#' cut
                    parts = line.split('#')[0].split(None, 2)
                arg = parts[1] if len(parts) > 1 else ''
                rest = parts[2] if len(parts) > 2 else ''
                if word == '%case-insensitive' and not arg:
                    self.case_insensitive = True
                elif word in ('%name', '%start', '%eof', '%error', '%nonterminal'):
                    if not arg or rest:
                        raise GrammarError(where + word + ' takes one name')
                    if word == '%name':
                        self.name = arg
                    elif word == '%start':
                        self.start = (arg, where)
                    elif word == '%nonterminal':
                        self.declare(arg, NONTERMINAL, None, where)
                    elif arg in (s[0] for s in self.symbols):
                        raise GrammarError(where + 'duplicate symbol name %r' % arg)
                    else:
                        self.symbols[0 if word == '%eof' else 1][0] = arg
                elif word in ('%set', '%terminal', '%whitespace', '%commentline'):
                    rest = strip_comment(rest).strip()
                    if not arg:
                        raise GrammarError(where + word + ' needs a name')
                    kind = {'%terminal': TERMINAL, '%whitespace': WHITESPACE, '%commentline': COMMENTLINE}.get(word)
                    if not rest and kind in (TERMINAL, COMMENTLINE):  # virtual: never scanned
                        self.declare(arg, kind, None, where)
                        continue
                    if not rest.startswith('=') or not rest[1:].strip():
                        raise GrammarError(where + word + ' %s: "= pattern" expected' % arg)
                    toks = lex_pattern(rest[1:], where)
                    if word == '%set':
                        if arg.startswith('&') or arg in self.sets:
                            raise GrammarError(where + 'set %s defined twice' % arg)
                        self.sets[arg] = self.set_expr(toks, where)
                    else:
                        self.declare(arg, kind, (toks, where), where)
                else:
                    raise GrammarError(where + 'unknown directive ' + word)
                continue
            words = line.split('#')[0].split()
            if not words:
                continue
            if words[0] == '|':
                if lhs is None:
                    raise GrammarError(where + '| without a rule before it')
                pending.append((lhs, words[1:], where))
            elif len(words) >= 2 and words[1] == '::=':
                lhs = words[0]
                pending.append((lhs, words[2:], where))
            else:
                raise GrammarError(where + 'rule or directive expected')
        self.index = {s[0]: i for i, s in enumerate(self.symbols)}
        for lhs, rhs, where in pending:
            for name in [lhs] + rhs:
                if name not in self.index:
                    raise GrammarError(where + 'unknown symbol %r' % name)
            if self.symbols[self.index[lhs]][1] != NONTERMINAL:
                raise GrammarError(where + 'rule for terminal %r' % lhs)
            self.rules.append((self.index[lhs], [self.index[x] for x in rhs]))
        if self.start is None:
            raise GrammarError(path + ': no %start')
        name, where = self.start
        if name not in self.index or self.symbols[self.index[name]][1] != NONTERMINAL:
            raise GrammarError(where + 'start symbol %r is not a nonterminal' % name)
        self.start = self.index[name]
        for i, (name, kind, _) in enumerate(self.symbols):
            if kind == NONTERMINAL and not any(l == i for l, _ in self.rules):
                warn('nonterminal %s has no rules' % name)


def warn(text):
    sys.stderr.write('warning: %s\n' % text)


# ---- scanner: pattern -> NFA -> DFA ----
class NFA:
    def __init__(self):
        self.edges = []  # per state: list of (ranges or None for epsilon, target)

    def state(self):
        self.edges.append([])
        return len(self.edges) - 1

    def build(self, g, toks, fold, where):
        """Thompson construction of the pattern; returns (start, end)."""
        pos = [0]

        def peek():
            return toks[pos[0]] if pos[0] < len(toks) else None

        def alt():
            s, e = self.state(), self.state()
            while True:
                a, b = seq()
                self.edges[s].append((None, a))
                self.edges[b].append((None, e))
                if peek() != ('op', '|'):
                    return s, e
                pos[0] += 1

        def seq():
            s = e = self.state()
            while peek() is not None and peek() not in (('op', '|'), ('op', ')')):
                a, b = post()
                self.edges[e].append((None, a))
                e = b
            return s, e

        def post():
            a, b = atom()
            while peek() in (('op', '*'), ('op', '+'), ('op', '?')):
                op = toks[pos[0]][1]
                pos[0] += 1
                s, e = self.state(), self.state()
                self.edges[s].append((None, a))
                self.edges[b].append((None, e))
                if op != '+':
                    self.edges[s].append((None, e))
                if op != '?':
                    self.edges[b].append((None, a))
                a, b = s, e
            return a, b

        def atom():
            tok = peek()
            pos[0] += 1
            if tok == ('op', '('):
                a, b = alt()
                if peek() != ('op', ')'):
                    raise GrammarError(where + ') expected')
                pos[0] += 1
                return a, b
            if tok is not None and tok[0] == 'lit':
                s = e = self.state()
                for ch in tok[1]:
                    n = self.state()
                    self.edges[e].append((fold(((ord(ch), ord(ch)),)), n))
                    e = n
                return s, e
            if tok is not None and tok[0] == 'set':
                s, e = self.state(), self.state()
                self.edges[s].append((fold(g.resolve_set(tok, where)), e))
                return s, e
            raise GrammarError(where + 'pattern item expected at %r' % (tok[1] if tok else 'end'))

        a, b = alt()
        if pos[0] != len(toks):
            raise GrammarError(where + 'unbalanced ) in pattern')
        return a, b

    def closure(self, states):
        todo, seen = list(states), set(states)
        while todo:
            for label, t in self.edges[todo.pop()]:
                if label is None and t not in seen:
                    seen.add(t)
                    todo.append(t)
        return frozenset(seen)


def build_dfa(g):
    nfa = NFA()
    fold = (lambda s: minus(fold_case(s), ((0, 0),))) if g.case_insensitive else (lambda s: minus(s, ((0, 0),)))
    start = nfa.state()
    accepts = {}  # nfa end state -> symbol id
    literal = set()
    for sid, (name, kind, pattern) in enumerate(g.symbols):
        if pattern is None:
            continue
        toks, where = pattern
        a, b = nfa.build(g, toks, fold, where)
        nfa.edges[start].append((None, a))
        accepts[b] = sid
        if all(t[0] == 'lit' for t in toks):
            literal.add(sid)
    first = nfa.closure([start])
    states, index, queue = [], {first: 0}, deque([first])
    choices = set()
    while queue:
        cur = queue.popleft()
        cands = sorted(accepts[s] for s in cur if s in accepts)
        accept = None
        if cands:
            lits = [c for c in cands if c in literal]
            accept = (lits or cands)[0]
            if len(cands) > 1 and tuple(cands) not in choices:
                choices.add(tuple(cands))
                warn('DFA state accepts %s: %s chosen' % (', '.join(g.symbols[c][0] for c in cands), g.symbols[accept][0]))
        moves = [(label, t) for s in cur for label, t in nfa.edges[s] if label is not None]
        bounds = sorted({b for label, _ in moves for lo, hi in label for b in (lo, hi + 1)})
        groups = {}
        for lo, nxt in zip(bounds, bounds[1:]):
            targets = frozenset(t for label, t in moves if any(a <= lo <= b for a, b in label))
            if targets:
                key = nfa.closure(targets)
                groups[key] = union(groups.get(key, ()), ((lo, nxt - 1),))
        edges = []
        for key, chars in sorted(groups.items(), key=lambda kv: kv[1][0]):
            if key not in index:
                index[key] = len(index)
                queue.append(key)
            edges.append((chars, index[key]))
        states.append((accept, edges))
    if states[0][0] is not None:
        warn('%s matches the empty text' % g.symbols[states[0][0]][0])
    return states


# ---- parser: LR(0) states, LALR(1) lookaheads ----
def build_lalr(g):
    nsym = len(g.symbols)
    aug = nsym  # the augmented start symbol and rule (not written)
    rules = g.rules + [(aug, [g.start])]
    by_lhs = {}
    for r, (lhs, _) in enumerate(rules):
        by_lhs.setdefault(lhs, []).append(r)
    is_nt = lambda s: s == aug or g.symbols[s][1] == NONTERMINAL
    # FIRST (terminal bit masks) and nullable
    first = {s: (0 if is_nt(s) else 1 << s) for s in range(nsym + 1)}
    nullable = set()
    changed = True
    while changed:
        changed = False
        for lhs, rhs in rules:
            f = first[lhs]
            for s in rhs:
                f |= first[s]
                if s not in nullable:
                    break
            else:
                if lhs not in nullable:
                    nullable.add(lhs)
                    changed = True
            if f != first[lhs]:
                first[lhs] = f
                changed = True
    seq_cache = {}

    def first_seq(r, dot):
        if (r, dot) not in seq_cache:
            f = 0
            for s in rules[r][1][dot:]:
                f |= first[s]
                if s not in nullable:
                    seq_cache[r, dot] = (f, False)
                    break
            else:
                seq_cache[r, dot] = (f, True)
        return seq_cache[r, dot]

    # LR(0) collection
    def closure0(kernel):
        items, todo, seen = list(kernel), [], set()
        for r, d in kernel:
            rhs = rules[r][1]
            if d < len(rhs) and is_nt(rhs[d]):
                todo.append(rhs[d])
        while todo:
            nt = todo.pop()
            if nt in seen:
                continue
            seen.add(nt)
            for r in by_lhs.get(nt, ()):
                items.append((r, 0))
                rhs = rules[r][1]
                if rhs and is_nt(rhs[0]):
                    todo.append(rhs[0])
        return items

    kernels = [((len(rules) - 1, 0),)]
    index = {kernels[0]: 0}
    gotos = []
    i = 0
    while i < len(kernels):
        nxt = {}
        for r, d in closure0(kernels[i]):
            rhs = rules[r][1]
            if d < len(rhs):
                nxt.setdefault(rhs[d], []).append((r, d + 1))
        row = {}
        for sym in sorted(nxt):
            k = tuple(sorted(set(nxt[sym])))
            if k not in index:
                index[k] = len(kernels)
                kernels.append(k)
            row[sym] = index[k]
        gotos.append(row)
        i += 1

    # lookaheads: one closure per state with a marker bit per kernel item (the propagation method)
    mark = nsym + 1
    la = [{item: 0 for item in k} for k in kernels]
    la[0][kernels[0][0]] = 1 << 0  # EOF
    props, closures = [], []
    for st, kernel in enumerate(kernels):
        masks = {item: 1 << (mark + n) for n, item in enumerate(kernel)}
        ntla, todo = {}, []
        for (r, d), m in masks.items():
            rhs = rules[r][1]
            if d < len(rhs) and is_nt(rhs[d]):
                f, nl = first_seq(r, d + 1)
                todo.append((rhs[d], f | (m if nl else 0)))
        while todo:
            nt, m = todo.pop()
            old = ntla.get(nt, 0)
            if old | m == old and nt in ntla:
                continue
            ntla[nt] = old | m
            for r in by_lhs.get(nt, ()):
                rhs = rules[r][1]
                if rhs and is_nt(rhs[0]):
                    f, nl = first_seq(r, 1)
                    todo.append((rhs[0], f | (ntla[nt] if nl else 0)))
        items = list(masks.items()) + [((r, 0), ntla[nt]) for nt in sorted(ntla) for r in by_lhs.get(nt, ())]
        closures.append(items)
        for (r, d), m in items:
            rhs = rules[r][1]
            if d < len(rhs):
                t = gotos[st][rhs[d]]
                la[t][(r, d + 1)] |= m & ((1 << mark) - 1)
                for n, item in enumerate(kernel):
                    if m >> (mark + n) & 1:
                        props.append(((st, item), (t, (r, d + 1))))
    changed = True
    while changed:
        changed = False
        for (s, a), (t, b) in props:
            if la[s][a] | la[t][b] != la[t][b]:
                la[t][b] |= la[s][a]
                changed = True

    # action table
    tables, conflicts = [], []
    for st, kernel in enumerate(kernels):
        acts = {sym: (GOTO if is_nt(sym) else SHIFT, t) for sym, t in gotos[st].items()}
        reduces = {}
        for (r, d), m in closures[st]:
            if d != len(rules[r][1]):
                continue
            look = m & ((1 << mark) - 1)
            for n, item in enumerate(kernel):
                if m >> (mark + n) & 1:
                    look |= la[st][item]
            for sym in range(nsym):
                if look >> sym & 1:
                    reduces.setdefault(sym, []).append(r)
        for sym, rs in sorted(reduces.items()):
            rs.sort()
            if len(rules) - 1 in rs:
                acts[sym] = (ACCEPT, 0)
                continue
            if sym in acts:
                conflicts.append('state %d: shift/reduce on %s: shift, not rule %s' % (st, g.symbols[sym][0], ', '.join(map(str, rs))))
            else:
                if len(rs) > 1:
                    conflicts.append('state %d: reduce/reduce on %s: rule %d, not %s' % (st, g.symbols[sym][0], rs[0], ', '.join(map(str, rs[1:]))))
                acts[sym] = (REDUCE, rs[0])
        tables.append(acts)
    if conflicts:
        warn('%d LALR conflict(s)' % len(conflicts))
        for c in conflicts:
            warn(c)
    return tables


# ---- CGT v1 writing ----
def write_cgt(g, dfa, lalr, path):
    out = bytearray()

    def string(s):
        return b''.join(struct.pack('<H', ord(c)) for c in s) + b'\0\0'

    def record(*entries):
        out.extend(b'M' + struct.pack('<H', len(entries)))
        for e in entries:
            if e is None:
                out.extend(b'E')
            elif isinstance(e, bytes):
                out.extend(b'b' + e)
            elif isinstance(e, bool):
                out.extend(b'B' + bytes([e]))
            elif isinstance(e, int):
                out.extend(b'I' + struct.pack('<H', e))
            else:
                out.extend(b'S' + string(e))

    charsets, cindex = [], {}
    for _, edges in dfa:
        for chars, _ in edges:
            if chars not in cindex:
                cindex[chars] = len(charsets)
                charsets.append(chars)
    out.extend(string('GOLD Parser Tables/v1.0'))
    record(b'P', g.name, '', '', 'Generated by cgt.py', not g.case_insensitive, g.start)
    record(b'T', len(g.symbols), len(charsets), len(g.rules), len(dfa), len(lalr))
    record(b'I', 0, 0)
    for i, (name, kind, _) in enumerate(g.symbols):
        record(b'S', i, name, kind)
    for i, chars in enumerate(charsets):
        record(b'C', i, ''.join(chr(c) for lo, hi in chars for c in range(lo, hi + 1)))
    for i, (lhs, rhs) in enumerate(g.rules):
        record(b'R', i, lhs, None, *rhs)
    for i, (accept, edges) in enumerate(dfa):
        record(b'D', i, accept is not None, accept or 0, None,
               *[e for chars, t in edges for e in (cindex[chars], t, None)])
    for i, acts in enumerate(lalr):
        record(b'L', i, None, *[e for sym in sorted(acts) for e in (sym, acts[sym][0], acts[sym][1], None)])
    with open(path, 'wb') as f:
        f.write(out)


def main(argv):
    if len(argv) != 3:
        sys.stderr.write('usage: python3 cgt.py <in.grm> <out.cgt>\n')
        return 2
    grammar = Grammar()
    try:
        grammar.read(argv[1])
        dfa = build_dfa(grammar)
        lalr = build_lalr(grammar)
    except GrammarError as e:
        sys.stderr.write('error: %s\n' % e)
        return 1
    except OSError as e:
        sys.stderr.write('error: %s\n' % e)
        return 1
    write_cgt(grammar, dfa, lalr, argv[2])
    return 0


if __name__ == '__main__':
    sys.exit(main(sys.argv))
